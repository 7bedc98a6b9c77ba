/*
 * Removes a Smart Connect button from the loaded configuration by id: the definition whose Guid
 * equals the button's DefGuid goes from the body's control definitions, then the button itself
 * from the face layout's control list. Nothing happens when no configuration is loaded or the id
 * is not a button.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Model
{
    public partial class SCModelProvider : ISCModelProvider
    {
        public void DeleteSmartConnectButton(Guid id)
        {
            if (CurrentConfiguration != null)
            {
                var dwControl = CurrentConfiguration.GetControl(id);
                var button = dwControl as SmartConnectButton;
                if (button != null)
                {
                    foreach (ControlDef control in CurrentConfiguration.Body.ControlDefs)
                    {
                        if (control.Guid == button.DefGuid)
                        {
                            CurrentConfiguration.Body.ControlDefs.Remove(control);
                            // Leaving right after Remove removes only the first match and keeps
                            // the loop from going on over the changed collection.
                            break;
                        }
                    }

                    foreach (DWControl control in CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.Controls)
                    {
                        if (control.Guid == button.Guid)
                        {
                             CurrentConfiguration.Body.Layout.Faces.Face.FaceLayouts.FaceLayout.Controls.Remove(control);
                             // The configuration is marked unsaved only here, so a definition
                             // removed without a matching layout control leaves the saved flag
                             // unchanged.
                             FireIsSaved(false);
                             break;
                            
                        }
                    }
                }
            }
        }
    }
}
