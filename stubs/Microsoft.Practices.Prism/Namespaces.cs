// Stand-in for Prism 4: the namespaces Microsoft.Practices.Prism, .Logging, .Modularity, .Regions and .ViewModel,
// which callers name in using lines without using any of their types; one empty type each lets those lines resolve.

namespace Microsoft.Practices.Prism
{
    public interface IActiveAware { }
}

namespace Microsoft.Practices.Prism.Logging
{
    public interface ILoggerFacade { }
}

namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModule { }
}

namespace Microsoft.Practices.Prism.Regions
{
    public interface IRegionManager { }
}

namespace Microsoft.Practices.Prism.ViewModel
{
    public abstract class NotificationObject { }
}
