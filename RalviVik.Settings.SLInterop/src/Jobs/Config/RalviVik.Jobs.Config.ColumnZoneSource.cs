using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System;
using RalviVik.WAFServices.DataContracts.Common;
using System.Linq;

namespace RalviVik.Jobs.Config
{
	[GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
	[XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
	[DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
	public class ColumnZoneSource : ZoneSource {
		
		private System.Guid tableDefGuidField;
		
		private System.Guid columnDefGuidField;

        /// <summary>
        /// Gets the index of the Column (ColumnDef) with the specified guid from the specified collection of TableDefs
        /// </summary>
        public int GetIndex(ObservableCollection<TableDef> defs)
        {
            if (defs != null)
            {
                TableDef tableDef = defs.FirstOrDefault(t => t.Guid == this.TableDefGuid);

                if (tableDef != null)
                {
                    ColumnDef columnDef = tableDef.Columns.FirstOrDefault(c => c.Guid == this.ColumnDefGuid);

                    if (columnDef != null)
                    {
                        return tableDef.Columns.IndexOf(columnDef);
                    }
                }
            }

            return 0;
        }

		[XmlAttributeAttribute()]
		[DataMemberAttribute()]
		public System.Guid TableDefGuid {
			get {
				return this.tableDefGuidField;
			}
			set {
				this.tableDefGuidField = value;
				this.RaisePropertyChanged("TableDefGuid");
			}
		}
		
		[XmlAttributeAttribute()]
		[DataMemberAttribute()]
		public System.Guid ColumnDefGuid {
			get {
				return this.columnDefGuidField;
			}
			set {
				this.columnDefGuidField = value;
				this.RaisePropertyChanged("ColumnDefGuid");
			}
		}
	}
}
