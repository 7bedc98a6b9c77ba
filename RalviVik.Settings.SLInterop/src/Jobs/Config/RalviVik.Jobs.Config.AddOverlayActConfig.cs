using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace RalviVik.Jobs.Config
{
	[GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]

	[XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
	[XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
	[DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
	public class AddOverlayActConfig : ProcessConfig {
		
		private System.Collections.ObjectModel.ObservableCollection<Overlay> overlaysField;
		
		private bool useTransparencyField;

		/// <summary>
		/// Removes overlays with targetpages set to "all pages ecxept first" that would result in an overlay on the first page (if the pagecount was 1).
		/// Removes overlasy with target pages set to target pagenumber > newPageCount.
		/// </summary>
		/// <returns>int.Count of removed overlays</returns>
        internal int RemoveOverlaysForNonExistingPages(int newPageCount)
        {
            // temporary storage because you cannot remove something in a foreach loop 
            List<Overlay> overlaysToRemove = new List<Overlay>();

            foreach (Overlay overlay in this.Overlays)
            {
                if ((overlay.TargetPages == TargetPages.AllPagesExceptFirst) &&
                    (newPageCount < 2))
                {
                    // remove, because if there is only one page we should not print the first page
                    overlaysToRemove.Add(overlay);
                }
                else if ((overlay.TargetPages == TargetPages.EvenPages) &&
                    (newPageCount < 2))
                {
                    // remove, because there are no even pages
                    overlaysToRemove.Add(overlay);
                }
                else if ((overlay.TargetPages == TargetPages.OddPagesExceptFirst) &&
                    (newPageCount < 3))
                {
                    // remove, because there are no odd pages
                    overlaysToRemove.Add(overlay);
                }
                else if ((overlay.TargetPages == TargetPages.PageWithNumber) &&
                    (overlay.TargetPageNumber > newPageCount))
                {
                    // remove, because the overlay targets a page higher than how many pages there are available.

                    overlaysToRemove.Add(overlay);
                }
            }

            // remove them from the live collection.
            foreach (Overlay o in overlaysToRemove)
            {
                this.Overlays.Remove(o);
            }

            return overlaysToRemove.Count;
        }
        
        /// <summary>
        /// Returns an overlay of the specified type from the overlay list.
        /// </summary>
        public Overlay GetOverlay(TargetPages targetType)
        {
			if (this.Overlays == null || this.Overlays.Count == 0)
			{
				return null;
			}

			return this.Overlays.Where( o => o.TargetPages == targetType).FirstOrDefault();
        }
        
        public AddOverlayActConfig()  {
			this.useTransparencyField = true;
		}

		[XmlArrayItemAttribute(IsNullable=false)]
		[DataMemberAttribute()]
		public System.Collections.ObjectModel.ObservableCollection<Overlay> Overlays {
			get {
				return this.overlaysField;
			}
			set {
				this.overlaysField = value;
				this.RaisePropertyChanged("Overlays");
			}
		}

		[XmlAttributeAttribute()]
		[DefaultValueAttribute(true)]
		[DataMemberAttribute()]
		public bool UseTransparency {
			get {
				return this.useTransparencyField;
			}
			set {
				this.useTransparencyField = value;
				this.RaisePropertyChanged("UseTransparency");
			}
		}
	}
}
