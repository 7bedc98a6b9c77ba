using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace RalviVik.Jobs.Config
{
	[GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
	[SerializableAttribute()]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]

	[XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
	[XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
	[DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
	public class IndexActConfig : ProcessConfig {
		
		private RecognitionTargetBase targetField;
		
		private System.Collections.ObjectModel.ObservableCollection<IndexAssignment> assignmentsField;

        /// <summary>
        /// Adds an Assignment for the given field to the collection if it doesn't exist.
        /// </summary>
        public void AddAssignment(RecognitionField recField)
        {
            if (ContainsAssignmentForField(recField) == false)
            {
                IndexAssignment assigmnent = IndexAssignmentFactory.Create();
                assigmnent.FieldType = recField.DWFieldType;
                assigmnent.TargetFieldName = recField.DBFieldName;

                RalviVik.WAFServices.DataContracts.Common.Variable variable;

                switch (recField.DWFieldType)
                {
                    case RalviVik.WAFServices.DataContracts.Common.DWFieldType.Date:
                        variable = RalviVik.WAFServices.DataContracts.Common.DateVariableFactory.Create();
                        break;
                    case RalviVik.WAFServices.DataContracts.Common.DWFieldType.Keyword:
                        variable = RalviVik.WAFServices.DataContracts.Common.TextListVariableFactory.Create();
                        break;
                    case RalviVik.WAFServices.DataContracts.Common.DWFieldType.Memo:
                        variable = RalviVik.WAFServices.DataContracts.Common.TextVariableFactory.Create();
                        break;
                    case RalviVik.WAFServices.DataContracts.Common.DWFieldType.Numeric:
                        variable = RalviVik.WAFServices.DataContracts.Common.NumericVariableFactory.Create();
                        break;
                    default:
                        variable = RalviVik.WAFServices.DataContracts.Common.TextVariableFactory.Create();
                        break;
                }

                variable.ObjectTypeHint = RalviVik.WAFServices.DataContracts.Common.ObjectTypeHint.RecField;
                variable.Name = recField.DBFieldName;
                variable.Key = recField.Guid.ToString();

                assigmnent.ValueBin = variable;

                this.Assignments.Add(assigmnent);
            }
        }

        /// <summary>
        /// Finds an assignment for the given field in the collection and deletes it.
        /// </summary>
        public void DeleteAssignment(RecognitionField recField)
        {
            IndexAssignment ia = GetAssignment(recField.DBFieldName);
            if (null != ia)
            {
                this.Assignments.Remove(ia);
            }
        }


        /// <summary>
        ///  Finds an assignment for the given DB field name.
        /// </summary>
        public IndexAssignment GetAssignment(string fieldName)
        {
            IndexAssignment got = null;
            foreach (IndexAssignment assignment in Assignments)
            {
                if (assignment.TargetFieldName == fieldName)
                {
                    got = assignment;
                    break;
                }
            }

            return got;
        }


        public bool ContainsAssignmentForField(RecognitionField recField)
        {
            bool found = false;
            foreach (IndexAssignment assignment in Assignments)
            {
                if (assignment.TargetFieldName == recField.DBFieldName)
                {
                    found = true;
                    break;
                }
            }

            return found;
        }


        /// <summary>
        /// This routine removes all field-assignments from the assignments-collection.
        /// </summary>
        internal int RemoveAssignmentsForFields(List<RecognitionField> fieldsWithoutAssignments)
        {
            int count = 0;

            foreach (RecognitionField field in fieldsWithoutAssignments)
            {
                IndexAssignment assignmentToRemove = GetAssignment(field.DBFieldName);
                if (assignmentToRemove != null)
                {
                    this.Assignments.Remove(assignmentToRemove);
                    count++;
                }
            }

            return count;
        }


        [DataMemberAttribute()]
		public RecognitionTargetBase Target {
			get {
				return this.targetField;
			}
			set {
				this.targetField = value;
				this.RaisePropertyChanged("Target");
			}
		}
		
		[XmlArrayItemAttribute("Assignment", IsNullable=false)]
		[DataMemberAttribute()]
		public System.Collections.ObjectModel.ObservableCollection<IndexAssignment> Assignments {
			get {
				return this.assignmentsField;
			}
			set {
				this.assignmentsField = value;
				this.RaisePropertyChanged("Assignments");
			}
		}
	}
}
