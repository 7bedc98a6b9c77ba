/*
 * Chooses which of two wrapped client formatters turns a reply message into a result. A reply
 * whose body-format property says JSON goes to the JSON formatter, and every other reply goes to
 * the XML formatter, including one without that property. The request side is not implemented.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace RalviVik.Wcf
{
    internal class JsonOrXmlReplyFormatter : IClientMessageFormatter
    {
        private IClientMessageFormatter jsonFormatter;
        private IClientMessageFormatter xmlFormatter;
        public JsonOrXmlReplyFormatter(
          IClientMessageFormatter xmlFormatter, IClientMessageFormatter jsonFormatter)
        {
            this.xmlFormatter = xmlFormatter;
            this.jsonFormatter = jsonFormatter;
        }
        public object DeserializeReply(Message message, object[] parameters)
        {
            object prop;
            // The property is looked up by its string key, and a missing key falls through to the
            // XML path below.
            if (message.Properties.TryGetValue("WebBodyFormatMessageProperty", out prop))
            {
                WebBodyFormatMessageProperty format = (WebBodyFormatMessageProperty)prop;
                if (format.Format == WebContentFormat.Json)
                {
                    return this.jsonFormatter.DeserializeReply(message, parameters);
                }
            }
            //input is not json format, just use the original xml formatter to do deserialization.
            return this.xmlFormatter.DeserializeReply(message, parameters);
        }
        public Message SerializeRequest(MessageVersion messageVersion, object[] parameters)
        {
            // This always throws, so any request serialization through this instance fails.
            throw new NotImplementedException("This is a reply-only formatter");
        }
    }
}
