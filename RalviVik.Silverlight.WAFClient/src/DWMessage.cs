/*
 * Wraps an arbitrary payload for local messaging as a data contract. The constructor records the
 * payload's assembly-qualified type name and turns the payload into a string: strings are kept as
 * they are, anything else becomes DataContractSerializer XML. Only SenderID, AssemblyQualifiedName
 * and DataContent are data members, so a message that has been deserialized arrives with theData
 * null. Its payload is rebuilt from those two fields on the first Data read and cached.
 */
using System;
using System.Runtime.Serialization;
using System.IO;
using System.Text;

namespace RalviVik.Silverlight.WAFClient
{
    [DataContract]
    public class DWMessage
    {
        /// <summary>
        /// Live payload: set by the constructor, or filled and cached by the first Data read on a
        /// deserialized message.
        /// </summary>
        private object theData;

        public DWMessage(object data, string senderID)
        {
            theData = data;
            SenderID = senderID;
            // Must run after theData is assigned, because Serialize reads the payload's runtime
            // type.
            Serialize();
        }

        [DataMember]
        public string SenderID { get; set; }
        [DataMember]
        public string AssemblyQualifiedName { get; set; }
        [DataMember]
        public string DataContent { get; set; }

        public object Data
        {
            get
            {
                return Deserialize();
            }
        }

        /// <summary>
        /// Returns false instead of throwing when the name cannot be resolved, for example when the
        /// payload type's assembly is not loaded in this application.
        /// </summary>
        private bool TryGetType(out Type t)
        {
            t = null;
            try
            {
                t = Type.GetType(AssemblyQualifiedName);
            }
            catch
            {
            }
            return (t != null);
        }

        //Deserialize current message content (DataContent)
        private object Deserialize()
        {
            if (theData == null)
            {
                // Serialize stored string payloads verbatim, so they come back without any XML
                // parsing.
                if (AssemblyQualifiedName == typeof(string).AssemblyQualifiedName)
                {
                    theData = DataContent;
                }
                else
                {
                    Type t;
                    // If the recorded type cannot be resolved, Data falls back to the raw XML text
                    // held in DataContent.
                    if (TryGetType(out t))
                    {
                        var ser = new DataContractSerializer(t);
                        using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(DataContent)))
                        {
                            theData = ser.ReadObject(ms);
                            ms.Close();
                        }
                    }
                    else
                        theData = DataContent;
                }
            }
            return theData;
        }

        //Serialize current message content (Data)
        private void Serialize()
        {
            AssemblyQualifiedName = theData.GetType().AssemblyQualifiedName;
            if (theData is string)
            {
                DataContent = theData as string;
            }
            else
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    var ser = new DataContractSerializer(theData.GetType());
                    ser.WriteObject(ms, theData);
                    // GetBuffer returns the whole internal array, which can be longer than what
                    // was written. Bounding the read by Length keeps unused trailing bytes out of
                    // the text.
                    DataContent = Encoding.UTF8.GetString(ms.GetBuffer(), 0, (int)ms.Length);
                    ms.Close();
                }
            }
        }
    }
}
