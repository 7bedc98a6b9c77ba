/*
 * Base event data for a received or sent DWMessage, with typed access to its payload. The
 * constructor taking untyped args lets the aggregator re-wrap the same message under a concrete T.
 * Subclasses share the lazily created response serializer and the ResponseMessage slot.
 */
using System;
using System.Windows.Messaging;

namespace RalviVik.Silverlight.WAFClient
{
    public class DWMessageEventArgs<T> : EventArgs
    {
        private T data;
        
        private Serializer<DWMessageResponse> _responseSerializer;

        public DWMessageEventArgs(DWMessage message)
        {
            DWMessage = message;
        }
        public DWMessageEventArgs(DWMessageEventArgs<object> objArgs)
            : this(objArgs.DWMessage)
        {
        }

        protected DWMessageResponse ResponseMessage { get; set; }

        protected Serializer<DWMessageResponse> ResponseSerializer
        {
            get
            {
                if (_responseSerializer == null)
                    _responseSerializer = new Serializer<DWMessageResponse>();
                return _responseSerializer;
            }
        }
        public T Data
        {
            get
            {
                // If the payload is not a T, data stays at its default and the check repeats on
                // every read. When it is a T, the cast result is cached.
                if (data == null)
                {
                    var v= DWMessage.Data ;
                    if (v is T)
                    { 
                        data =(T) DWMessage.Data;
                    }
                }
                return data;
            }
        }

        public DWMessage DWMessage { get; private set; }

        public string SenderID { get { return DWMessage.SenderID; } }
    }
}
