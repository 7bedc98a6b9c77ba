/*
 * Plain data holders that gather what changed in a dialog's field set: removed recognition fields,
 * added, recreated and locked dialog fields, label renames, a new field order, and a count of
 * cleared fields. DialogChanges creates every list empty in its constructor, so callers fill the
 * exposed lists in place; only FieldsOrder has a setter and can be replaced as a whole. Two flags
 * sum up the collected state. ContainsChangesBeyondReordering leaves out the field order, and
 * ContainsAnyChanges counts the field order as well.
 */
using System.Collections.Generic;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Model;
using RalviVik.WAFServices.DataContracts.FileCabinet;

namespace RalviVik.Printer.Configurator.Model
{
    /// <summary>
    /// One label rename, keyed by the field's database name, keeping both the old and the new
    /// label.
    /// </summary>
    public class FieldLabelChange
    {
        public FieldLabelChange(string fldDbName, string oldLabel, string newLabel)
        {
            FieldDbName = fldDbName;
            OldLabel = oldLabel;
            NewLabel = newLabel;
        }
        public string FieldDbName { get; set; }
        public string OldLabel { get; set; }
        public string NewLabel { get; set; }
    }

    public class DialogChanges
    {
        List<RecognitionField> removedFields;
        List<DialogField> addedFields; 
        List<DialogField> recreatedFields;
        List<FieldLabelChange> fieldLabelChanges;
        List<FieldPosition> fieldsOrder;
        List<DialogField> lockedFields;
        /// <summary>
        /// Only a count is kept for cleared fields, not which fields they were; it starts at 0.
        /// </summary>
        int clearedFieldsCount;

        public DialogChanges()
        {
            removedFields = new List<RecognitionField>();
            addedFields = new List<DialogField>();
            recreatedFields = new List<DialogField>();

            fieldLabelChanges = new List<FieldLabelChange>();

            fieldsOrder = new List<FieldPosition>();
            lockedFields = new List<DialogField>();
        }

        public List<RecognitionField> RemovedFields
        {
            get
            {
                return this.removedFields;
            }
        }
        public List<DialogField> LockedFields
        {
            get
            {
                return this.lockedFields;
            }
        }
        public List<DialogField> AddedFields
        {
            get
            {
                return this.addedFields;
            }
        }
        public List<DialogField> RecreatedFields
        {
            get
            {
                return this.recreatedFields;
            }
        }
        public List<FieldLabelChange> FieldLabelChanges
        {
            get
            {
                return this.fieldLabelChanges;
            }
        }
        /// <summary>
        /// Unlike the other lists, this one can be replaced through the setter as well as filled in
        /// place.
        /// </summary>
        public List<FieldPosition> FieldsOrder
        {
            get
            {
                return this.fieldsOrder;
            }
            set
            {
                this.fieldsOrder = value;
            }
        }
        public bool ContainsAnyChanges
        {
            get
            {
                // Example: with one FieldPosition and every other collection empty and the count
                // 0, this is true while ContainsChangesBeyondReordering is false.
                return FieldsOrder.Count > 0 || ContainsChangesBeyondReordering;
            }
        }
        public bool ContainsChangesBeyondReordering
        {
            get
            {
                // LockedFields is not checked here or in ContainsAnyChanges, so locking fields
                // alone reports no change.
                return this.RemovedFields.Count > 0 || this.AddedFields.Count > 0 || this.FieldLabelChanges.Count > 0 ||
                       this.RecreatedFields.Count > 0 || this.ClearedFieldsCount > 0;
            }
        }

        public int ClearedFieldsCount
        {
            get
            {
                return clearedFieldsCount;
            }
            set
            {
                clearedFieldsCount = value;
            }
        }
        
    }

    /// <summary>
    /// One entry of a new field order: the field's database name and the position number it should
    /// take.
    /// </summary>
    public class FieldPosition
    {
        public FieldPosition(string fldDbName, int orderNumber)
        {
            FieldDbName = fldDbName;
            OrderNumber = orderNumber;
        }

        public string FieldDbName { get; set; }
        public int OrderNumber { get; set; }
    }
}
