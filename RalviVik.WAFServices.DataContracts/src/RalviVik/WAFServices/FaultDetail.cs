/*
 * Carries an error message in serializable form, built through two factory methods.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices
{
    /// <summary>
    /// Marked obsolete with the error flag, so code outside this class that names it fails to
    /// compile.
    /// </summary>
    [DataContract]
    [Obsolete("remove", true)]
    internal class FaultDetail
    {
        [DataMember]
        public string Message
        {
            get;
            set;
        }

        /// <summary>
        /// Keeps only exception.Message and drops the type, stack trace and inner exceptions. A
        /// null exception throws NullReferenceException.
        /// </summary>
        public static FaultDetail CreateFaultDetail(Exception exception)
        {
            return CreateFaultDetail(exception.Message);
        }

        public static FaultDetail CreateFaultDetail(string message)
        {
            FaultDetail result = new FaultDetail()
            {
                Message = message
            };
            return result;
        }
    }
}
