/*
 * Decides whether a configuration save may go ahead and returns a SaveResult holding a validity
 * flag and a result type. The constructor takes the provider's current configuration once, and
 * ValidateOperation checks it by save kind. Save depends only on the provider's change flag.
 * SaveAs and SaveFromClose look for another header with the same name but a different Guid, and
 * attach the stored header for that name when they find one.
 */
using System;
using System.Linq;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;

namespace RalviVik.Silverlight.SCConfigurator.Model
{
    public class SaveValidator
    {
        private SmartConnectConfiguration m_Config;
        private PrivateHeader m_PrivateHeader;
        private ISCModelProvider m_ModelProvider;
        public SaveValidator(ISCModelProvider modelProvider)
            : this(modelProvider, null)
        {

        }
        public SaveValidator(ISCModelProvider modelProvider, PrivateHeader privateHeader)
        {
            m_PrivateHeader = privateHeader;
            // Taken once here, so a later change to the provider's CurrentConfiguration is not
            // seen unless Configuration is reset.
            m_Config = modelProvider.CurrentConfiguration;
            m_ModelProvider = modelProvider;
        }

        public ISCModelProvider ModelProvider
        {
            get { return m_ModelProvider; }
            set { m_ModelProvider = value; }
        }

        public SmartConnectConfiguration Configuration
        {
            get { return m_Config; }
            set { m_Config = value; }
        }

        public SaveResult ValidateOperation(SaveType saveOperation)
        {
            return ValidateOperation(saveOperation, m_PrivateHeader);
        }
        public SaveResult ValidateOperation(SaveType saveOperation, PrivateHeader header)
        {
        	var result = new SaveResult
        	             	{
        	             		ResultType = SaveResultType.Unknown,
        	             		IsValid = this.ModelProvider.IsConfigurationValid(this.Configuration)
        	             	};
        	switch (saveOperation)
			{
				case SaveType.Save:
					if (ModelProvider.IsCurrentConfigurationChanged)
					{
						result.ResultType = SaveResultType.OK;
					}
					else
					{
						result.ResultType = SaveResultType.NoNeedToSave;
					}
					break;
				case SaveType.SaveAs:
					// A given header takes priority; without one, name and Guid come from the
					// configuration's own header.
					var name = null != header ? header.Name : Configuration.Header.Name;
					var guid = null != header ? header.Guid : Configuration.Header.Guid;
					// Leaving out the matching Guid lets a configuration be saved again under its
					// own name and get OK.
					var validateCollection = ModelProvider.Headers.Where(h => h.Name.Equals(name))
					                         	.Where(h => h.Guid != guid);
					if(null != validateCollection && validateCollection.Count() > 0)
					{
						result.ResultType = SaveResultType.DuplicateName;
						result.ResultObject = GetDupHeader(name);
					}
					else
					{
						result.ResultType = SaveResultType.OK;
					}
					break;
				case SaveType.SaveFromClose:
					// Unlike SaveAs, header is read directly here with no fallback, so this case
					// needs a header.
					var collection =  ModelProvider.Headers.Where(h => h.Name.Equals(header.Name)); 
					var result1 = collection.Where(h => h.Guid != ModelProvider.CurrentConfiguration.Header.Guid);
					if(null != result1 && result1.Count() > 0)
					{
						result.ResultType = SaveResultType.DuplicateName;
						result.ResultObject = GetDupHeader(header.Name);
					}
					else
					{
						result.ResultType = SaveResultType.OK;
					}
					break;
				// Any other save kind leaves ResultType as Unknown.
				default:
					break;
			}
            return result;
        }

        public SmartConnectHeader GetDupHeader(string name)
        {
            return ModelProvider.GetConfigurationHeaderByName(name);
        }
    }
}
