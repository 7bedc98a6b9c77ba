/*
 * Converts T to and from a UTF-8 XML string with one DataContractSerializer built per instance.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace RalviVik.Silverlight.WAFClient
{
    public class Serializer<T>
    {
        private Type _type;        
        DataContractSerializer _ser;
        public Serializer()
        {
            _type = typeof(T);
            _ser = new DataContractSerializer(_type);
        }

        public string Serialize(T obj)
        {
            string result;
            using (var ms = new MemoryStream())
            {
                _ser.WriteObject(ms, obj);
                // GetBuffer can be longer than the written data, so Length bounds the decoded
                // bytes.
                result = Encoding.UTF8.GetString(ms.GetBuffer(), 0, (int)ms.Length);
            }
            return result;
        }

        public T Deserialize(string content)
        {
            T result;
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(content)))
            {
                result = (T)_ser.ReadObject(ms);
                ms.Close();
            }
            return result;
        }
    }
}
