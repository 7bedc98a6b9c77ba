/*
 * Abstract view model wrapping one BaseModel-derived model that only subclasses may replace;
 * subclasses also supply UpdateModel.
 */
using RalviVik.Silverlight.Common;
namespace RalviVik.Silverlight.WAFClient
{
    public abstract class BaseViewModel<TModel> : NotifyPropertyChanged where TModel: BaseModel
    {
        public BaseViewModel ()
        {
            Model = default(TModel);
        }

        public BaseViewModel (TModel model)
        {
            Model = model;
        }

        public TModel Model
        {
            get;
            // This is an auto-property, so assigning Model raises no change notification.
            protected set;
        }

        public abstract bool UpdateModel ();

    }
}
