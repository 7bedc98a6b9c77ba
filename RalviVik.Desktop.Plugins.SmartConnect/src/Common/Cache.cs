/*
 * Keeps recent screen bitmaps and textshots in memory, keyed by Guid, so a later exchange can
 * refer to them by id. A single lazily created Cache instance holds two independent LRU caches,
 * each with a capacity of 4 by default. Each get or add locks the cache it touches. DWLRUCache
 * pairs a dictionary for lookup with a linked list whose front holds the newest entry and whose
 * back is evicted when the list is full.
 */
using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System;
using System.Collections.Generic;
using System.Drawing;
using RalviVik.Desktop.SmartConnect.Common;
using System.Diagnostics.CodeAnalysis;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public class Cache
    {
        static Cache m_Instance;
        DWLRUCache<Guid, Bitmap> m_ImageCache;
        DWLRUCache<Guid, Textshot> m_TextShotCache;

        public Cache(int nCapacity)
        {
            m_ImageCache = new DWLRUCache<Guid, Bitmap>(nCapacity);
            m_TextShotCache = new DWLRUCache<Guid, Textshot>(nCapacity);
        }

        public Cache()
            :
            this(4)
        {
        }

        public static Cache Instance
        {
            get
            {
                try
                {
                    if (m_Instance == null)
                        m_Instance = new Cache();
                    return m_Instance;
                }

                catch (Exception ex)
                {
                    DWObject.LogException(ex, "DWCache.Instance");
                    throw;
                }
            }
        }
        public Bitmap GetBitmap(Guid guid)
        {
            Bitmap bmp;
            lock (m_ImageCache)
            {
                // A missing id yields null, the default for Bitmap, rather than throwing.
                bmp = m_ImageCache[guid];
            }
            return bmp;
        }
        public void AddBitmap(Guid guid, Bitmap bmp)
        {
            lock (m_ImageCache)
            {
                m_ImageCache.Add(guid, bmp);
            }
        }


        public Textshot GetTextShot(Guid guid)
        {
            Textshot textShot;
            lock (m_TextShotCache)
            {
                textShot = m_TextShotCache[guid];
            }
            return textShot;
        }
        public void AddTextShot(Guid guid, Textshot textShot)
        {
            lock (m_TextShotCache)
            {
                m_TextShotCache.Add(guid, textShot);
            }
        }
    }
    /// <summary>
    /// Least recently used cache with type safety for key and value.
    /// </summary>
    public sealed class DWLRUCache<Key, Value>
    {
        private int m_Capacity;
        /// <summary>
        /// Maps each key to its node in m_Queue, so Add can find and move an entry without scanning
        /// the list.
        /// </summary>
        Dictionary<Key, System.Collections.Generic.LinkedListNode<System.Collections.Generic.KeyValuePair<Key, Value>>> m_Container;
        System.Collections.Generic.LinkedList<System.Collections.Generic.KeyValuePair<Key, Value>> m_Queue;

        public DWLRUCache(int capacity)
        {
            m_Capacity = capacity;
            m_Container = new Dictionary<Key, System.Collections.Generic.LinkedListNode<System.Collections.Generic.KeyValuePair<Key, Value>>>(capacity);
            m_Queue = new System.Collections.Generic.LinkedList<System.Collections.Generic.KeyValuePair<Key, Value>>();
        }

        public int Capacity
        {
            get
            {
                return m_Capacity;
            }
            // Changing the capacity does not trim existing entries; the new limit is only checked
            // on the next Add of a new key.
            set
            {
                m_Capacity = value;
            }
        }


        public Value this[Key key]
        {
            get
            {
                return GetElement(key);
            }
        }



        /// <summary>
        /// Reads do not move the entry within m_Queue, so recency changes only through Add.
        /// </summary>
        Value GetElement(Key key)
        {
            System.Collections.Generic.LinkedListNode<System.Collections.Generic.KeyValuePair<Key, Value>> item;
            if (m_Container.TryGetValue(key, out item))
            {
                return item.Value.Value;
            }

            return default(Value);
        }

        public void Add(Key key, Value value)
        {
            var linkedListNode = default(System.Collections.Generic.LinkedListNode<System.Collections.Generic.KeyValuePair<Key, Value>>);
            // Re-adding an existing key only moves its node to the front; the value passed in is
            // not stored and the old value stays.
            if (m_Container.TryGetValue(key, out linkedListNode))
            {
                this.m_Queue.Remove(linkedListNode);
                this.m_Queue.AddFirst(linkedListNode);
                return;
            }

            // Example with capacity 4: adding A, B, C, D and then E evicts A; if A had been
            // re-added before E, B would be evicted instead.
            if (m_Queue.Count >= m_Capacity)
            {
                var keyToRemove = m_Queue.Last.Value.Key;
                m_Container.Remove(keyToRemove);
                m_Queue.RemoveLast();
            }

            m_Queue.AddFirst(new System.Collections.Generic.KeyValuePair<Key, Value>(key, value));
            m_Container.Add(key, m_Queue.First);
        }
    }
}
