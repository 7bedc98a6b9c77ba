using System;
using System.Collections.Generic;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    public class FieldComparer : IEqualityComparer<RecognitionField>
    {
        #region IEqualityComparer<RecognitionField> Members

        public bool Equals(RecognitionField x, RecognitionField y)
        {
            //Check whether the compared objects reference the same data.
            if (Object.ReferenceEquals(x, y)) return true;

            //Check whether any of the compared objects is null.
            if (Object.ReferenceEquals(x, null) || Object.ReferenceEquals(y, null))
                return false;

            //Check whether the RecognitionField's properties are equal.
            return x.DBFieldName == null ? y.DBFieldName == null : (y.DBFieldName != null && x.DBFieldName.ToLower().Equals(y.DBFieldName.ToLower()));
        }

        public int GetHashCode(RecognitionField field)
        {
            //Check whether the object is null
            if (Object.ReferenceEquals(field, null)) return 0;

            //Get hash code for the DBFieldName field if it is not null.
            int hashProductDBFieldName = field.DBFieldName == null ? 0 : field.DBFieldName.ToLower().GetHashCode();

            //Calculate the hash code for the field.
            return hashProductDBFieldName;
        }

        #endregion
    }
}
