/*
 * Base exception for the OCR service, exposing the standard Exception constructors, including the
 * protected serialization one that lets instances be rebuilt from SerializationInfo.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.OCR.Services.OCRService.Exceptions
{
    public class OCRServiceException : Exception
    {
        #region Constructors
        public OCRServiceException()
            : base()
        {
        }

        public OCRServiceException(string sMessage)
            : base(sMessage)
        {
        }

        public OCRServiceException(string sMessage, Exception ex)
            : base(sMessage, ex)
        {
        }

        // For Serializara
        protected OCRServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

    }
}
