/*
 * Pairs a service model with the callback to run once it has loaded. It exposes the model through
 * the untyped interface while keeping the callback typed to TModel.
 */
using System;

namespace RalviVik.Silverlight.WAFClient
{
    public class ModelWarapper<TModel> : IServiceModelWrapper
        where TModel: ServiceData
    {
        Action<TModel> _action;
        TModel _model;

        public ModelWarapper(TModel model, Action<TModel> action)
        {
            _model = model;
            _action = action;
        }
        public ServiceData Model { get { return _model; } }
        public void NotifyLoaded()
        {
            _action.Invoke(_model);
        }
    }
}
