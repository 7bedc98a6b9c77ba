namespace RalviVik.Localization.Dynamic
{
    using System.Dynamic;
    using System.Resources;

    /// <summary>
    /// 020's facade over a resource table, with a repository that hands out the string provider views bind to.
    /// </summary>
    public class LocalizationFacade : RalviVik.Desktop.SmartConnect.Localization.LocalizationFacade
    {
        public LocalizationFacade(ResourceManager resourceManager) : base(resourceManager)
        {
            this.LocalizedStringSourcesRepository = new LocalizedStringSourcesRepository(this);
        }

        public LocalizedStringSourcesRepository LocalizedStringSourcesRepository { get; private set; }
    }

    /// <summary>
    /// Holds the facade's strings for views.
    /// </summary>
    public class LocalizedStringSourcesRepository
    {
        private readonly LocalizedStringProvider provider;

        public LocalizedStringSourcesRepository(LocalizationFacade facade)
        {
            this.provider = new LocalizedStringProvider(facade);
        }

        public object GetStringProvider()
        {
            return this.provider;
        }
    }

    /// <summary>
    /// A binding path names a resource id; it reads that id's text in the facade's current culture.
    /// </summary>
    public class LocalizedStringProvider : DynamicObject
    {
        private readonly LocalizationFacade facade;

        public LocalizedStringProvider(LocalizationFacade facade)
        {
            this.facade = facade;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this.facade.GetTranslation(binder.Name);
            return true;
        }
    }
}
