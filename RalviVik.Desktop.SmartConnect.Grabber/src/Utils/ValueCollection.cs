/*
 * Wraps a string-keyed dictionary of untyped values with typed reads and strict writes. GetValue
 * and SetValue require the key to exist, InsertValue requires that it does not, and RemoveValue
 * requires that it does. The indexer's setter picks insert or update, so it never fails on a
 * missing key, while its getter throws just as GetValue does.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.Desktop.SmartConnect.Grabber.Utils
{
    public class ValueCollection
    {
        Dictionary<string, object> values;

        public ValueCollection()
        {
            values = new Dictionary<string, object>();
        }

        /// <summary>
        /// The passed dictionary is used as is, so the caller and this collection see each other's
        /// changes.
        /// </summary>
        public ValueCollection(Dictionary<string, object> valueSet)
        {
            values = valueSet;
        }

        public T GetValue<T>(string valueName)
        {
            T typedValue = default(T);
            if (!values.ContainsKey(valueName))
            {
                throw new ArgumentException("value name is missing.");
            }
            // A stored null returns default(T), for example 0 for int, instead of failing on the
            // cast below.
            if (values[valueName] == null)
            {
                return typedValue;
            }
            // The cast must match the stored type exactly for value types: a boxed int read as
            // long throws InvalidCastException.
            typedValue = (T)values[valueName];
            return typedValue;
        }

        public T GetFirst<T>()
        {
            T typedValue = default(T);
            if (values.Count == 0)
            {
                throw new ArgumentException("Collection is empty.");
            }
            // The "first" value is whatever the dictionary enumerates first, and Dictionary does
            // not promise any order.
            object[] myValues = values.Values.ToArray();
            if (myValues[0] == null)
            {
                return typedValue;
            }
            typedValue = (T)myValues[0];
            return typedValue;
        }


        public void SetValue(string valueName, object value)
        {
            if (!values.ContainsKey(valueName))
            {
                throw new ArgumentException("value name is missing.");
            }
            values[valueName] = value;
        }

        public void InsertValue(string key, object value)
        {
            if (values.ContainsKey(key))
            {
                // Duplicate keys throw a plain Exception, not ArgumentException as the other
                // checks do.
                throw new Exception("Key already exists.");
            }
            values.Add(key, value);
        }

        public void RemoveValue(string key)
        {
            if (values.ContainsKey(key))
            {
                values.Remove(key);
            }
            else
            {
                throw new Exception("Invalid key entry.");
            }
        }

        public void ClearValues()
        {
            values.Clear();
        }

        public object this[string index]
        {
            get
            {
                return this.GetValue<object>(index);
            }
            set
            {
                if (!values.ContainsKey(index))
                {
                    InsertValue(index, value);
                }
                else
                {
                    SetValue(index, value);
                }
            }
        }


        public bool ContainsKey(string key)
        {
            return values.ContainsKey(key);
        }

        public IEnumerable<string> GetValueNames()
        {
            // Returns the dictionary's live key view, so adding or removing keys while enumerating
            // it throws.
            return values.Keys;
        }
        
    }
}
