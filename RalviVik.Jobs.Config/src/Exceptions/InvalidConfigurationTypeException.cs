/*
 * Defines an exception that records which DocumentSourceType a configuration was expected to have.
 * It derives from DWException, so handlers that catch that base type also catch this one.
 */
using System;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Jobs.Config.Exceptions
{
    public class InvalidConfigurationTypeException : DWException
    {
        /// <summary>
        /// Every constructor sets this field and the ExpectedSourceType property only reads it, so
        /// the value cannot change after construction.
        /// </summary>
        DocumentSourceType expectedSourceType;

        public InvalidConfigurationTypeException(DocumentSourceType expectedType)
            : base()
        {
            this.expectedSourceType = expectedType;
        }

        public InvalidConfigurationTypeException(DocumentSourceType expectedType, string message)
            : base(message)
        {
            this.expectedSourceType = expectedType;
        }

        public InvalidConfigurationTypeException(DocumentSourceType expectedType, string message, Exception inner)
            : base(message, inner)
        {
            this.expectedSourceType = expectedType;
        }

        public DocumentSourceType ExpectedSourceType
        {
            get
            {
                return expectedSourceType;
            }
        }
    }
}
