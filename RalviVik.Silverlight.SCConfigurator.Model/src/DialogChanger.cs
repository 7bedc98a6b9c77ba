/*
 * Brings each recognition field of a configuration's target in line with its matching store-dialog
 * field and file-cabinet field. EnrichFieldInformation walks the target's fields, finds the dialog
 * field by DB name and type and the cabinet field by Guid, then hands all three to
 * EnrichRecognitionField. That method merges the sources, with the cabinet's fixed-entry setting
 * taking precedence over the dialog, and reports whether the lock state or any entry setting
 * changed.
 */
using System;

using RalviVik.WAFServices.DataContracts.FileCabinet;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Silverlight.SCConfigurator.Model
{
    public static class DialogChanger
    {
        internal static bool EnrichFieldInformation(SmartConnectConfiguration config, DWFileCabinet fileCabinet, StoreDialog storeDialog)
        {
            var result = false;

            // With no target there are no fields to enrich, so false is returned and nothing is
            // touched.
            if (config.Header.Target != null)
            {
                foreach (var field in config.Header.Target.Fields)
                {
                    // Get the field
                    DialogField dialogField = GetDialogField(field, storeDialog);
                    RalviVik.WAFServices.DataContracts.FileCabinet.Field fcField = GetFileCabinetField(field, fileCabinet);

                    // The call sits first in the ternary, so every field is enriched even after an
                    // earlier one changed; result stays true once set.
                    result = EnrichRecognitionField(field, dialogField, fcField) ? true : result;
                }
            }

            return result;
        }


        /// <summary>
        /// Computes the wanted entry values first and assigns them only where they differ. If both
        /// dlgFld and fcFld are null, the field's fixed entry, dynamic entry and cabinet entry type
        /// are all cleared.
        /// </summary>
        public static bool EnrichRecognitionField(RecognitionField recFld, DialogField dlgFld, RalviVik.WAFServices.DataContracts.FileCabinet.Field fcFld)
        {
            bool result = false;
            string fixedEntry = null;
            // Invalid stands for "no dynamic entry" and is the default when the dialog gives none.
            DWSystemVariableName dynamicEntry = DWSystemVariableName.Invalid;
            string fcFixedEntry = null;

            if (dlgFld != null)
            {
                fixedEntry = dlgFld.FixedEntry;
                if (dlgFld.DynamicEntry != null)
                    dynamicEntry = dlgFld.DynamicEntry.Value;

                if (recFld.Locked != dlgFld.Locked)
                {
                    recFld.Locked = dlgFld.Locked;
                    result = true;
                }
            }

            if (fcFld != null)
            {
                // A file-cabinet fixed entry overrides the dialog: the dynamic entry is cleared,
                // and only a FixedValue type keeps a fixed value.
                if (fcFld.FixedEntry != FixedEntryTypes.None)
                {
                    dynamicEntry = DWSystemVariableName.Invalid;
                    // The enum name is kept as text, for example "FixedValue"; it stays null when
                    // the cabinet has no fixed entry.
                    fcFixedEntry = fcFld.FixedEntry.ToString();
                    if (fcFld.FixedEntry == FixedEntryTypes.FixedValue)
                        fixedEntry = fcFld.FixedValue;
                    else
                        fixedEntry = null;
                }

                // Digits and length are copied from the cabinet field without setting result.
                if (recFld.DigitsAfterDecimalPoint != fcFld.DigitsAfterDecimalPoint)
                {
                    recFld.DigitsAfterDecimalPoint = fcFld.DigitsAfterDecimalPoint;
                }

                if (recFld.Length != fcFld.DWLength)
                {
                    recFld.Length = fcFld.DWLength;
                }
            }

            // Both string comparisons here are by value, so an equal fixed entry or type name does
            // not count as a change.
            if (recFld.FixedEntry != fixedEntry)
            {
                recFld.FixedEntry = fixedEntry;
                result = true;
            }
            if (recFld.DynamicEntry != dynamicEntry)
            {
                recFld.DynamicEntry = dynamicEntry;
                result = true;
            }
            if (recFld.FCFixedEntryType != fcFixedEntry)
            {
                recFld.FCFixedEntryType = fcFixedEntry;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns the first dialog field whose DB name and type both match, or null when the
        /// dialog is null or nothing matches.
        /// </summary>
        private static DialogField GetDialogField(RecognitionField recField, StoreDialog dialog)
        {
            DialogField rc = null;
            if (dialog != null)
            {
                foreach (DialogField field in dialog.Fields)
                {
                    if (recField.DBFieldName == field.DBName && 
                        recField.DWFieldType == field.Type)
                    {
                        rc = field;
                        break;
                    }
                }
            }
            return rc;
        }
        /// <summary>
        /// Returns null for a null recognition field or cabinet; otherwise looks the field up by
        /// its Guid.
        /// </summary>
        private static RalviVik.WAFServices.DataContracts.FileCabinet.Field GetFileCabinetField(RecognitionField recFld, DWFileCabinet fileCabinet)
        {
            RalviVik.WAFServices.DataContracts.FileCabinet.Field fld = null;
            if (recFld != null && fileCabinet != null)
            {
                fld = GetFileCabinetField(recFld.Guid, fileCabinet);
            }
            return fld;
        }

        /// <summary>
        /// Returns the first cabinet field with an equal Guid, or null if there is none.
        /// </summary>
        private static RalviVik.WAFServices.DataContracts.FileCabinet.Field GetFileCabinetField(Guid fieldGuid, DWFileCabinet fileCabinet)
        {
            RalviVik.WAFServices.DataContracts.FileCabinet.Field rc = null;
            if (fileCabinet != null)
            {
                foreach (RalviVik.WAFServices.DataContracts.FileCabinet.Field field in fileCabinet.Fields)
                {
                    if (field.Guid == fieldGuid)
                    {
                            rc = field;
                            break;
                    }
                }
            }
            return rc;
        }

    }
}
