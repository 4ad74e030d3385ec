/*
 * A keyed cache with a time limit on each entry. Lookup first runs TryPurge, then returns the
 * stored item if it is younger than Lifetime. Otherwise it gets a fresh item from Reload, which by
 * default calls the constructor's callback, and stores it. Every member that touches Data locks on
 * the cache instance, so lookups, adds and purges do not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZALTANO;

namespace HOPE.Util
{
    public class Cache<T> where T: class
	{
        public class CacheEnvelop
		{
            public T Item;
            public DateTime Timestamp;
            public CacheEnvelop(T item)
            {
                Item = item;
                Timestamp = DateTime.Now;
            }
            /// <summary>
            /// An entry is valid only strictly before its timestamp plus the lifetime, so a zero
            /// lifetime makes every entry stale at once.
            /// </summary>
            public bool IsValid(TimeSpan lifetime)
            {
                DateTime t = Timestamp + lifetime;
                return DateTime.Now < t;
            }
        }

        public delegate T ReloadDelegate(string s);
        protected ReloadDelegate Callback;

        public TimeSpan Lifetime = TimeSpan.FromSeconds(60);
        public int PurgeThreashold = 1000;
        public TimeSpan PurgeAge = TimeSpan.Zero;

        protected Dictionary<string, CacheEnvelop> Data = new Dictionary<string, CacheEnvelop>();
        protected DateTime LastPurge = DateTime.MinValue;

        public Cache(ReloadDelegate callback = null)
		{
            Callback = callback;
            // With the default Lifetime of 60 seconds this gives a PurgeAge of 120 seconds. It is
            // computed only once, so assigning Lifetime later does not change PurgeAge.
            PurgeAge = Lifetime + Lifetime;
        }

        public virtual T Lookup(string key)
        {
            lock(this)
			{
                TryPurge();
                T data = null;
                // A null or empty key returns null without calling Reload.
                if (!String.IsNullOrEmpty(key))
				{
                    CacheEnvelop cacheEnvelop = Data.Lookup(key);
                    if (cacheEnvelop == null)
					{
                        // The reloaded value is stored even if it is null. Later lookups within
                        // Lifetime then return that cached null and do not reload.
                        data = Reload(key);
                        Add(key, data);
                    }
                    else
					{
                        if (cacheEnvelop.IsValid(Lifetime))
						{
                            data = cacheEnvelop.Item;
						}
                        else
						{
                            data = Reload(key);
                            Add(key, data);
                        }
					}
				}
                return data;
			}
        }

        public void Add(string key, T item)
        {
            lock (this)
            {
                CacheEnvelop ce = new CacheEnvelop(item);
                Data[key] = ce;
            }
        }

        public virtual void TryPurge()
        {
            lock(this)
			{
                // Because LastPurge starts at DateTime.MinValue, the first call always purges.
                if (Data.Count > PurgeThreashold || (DateTime.Now > (LastPurge + PurgeAge)))
				{
                    // skapa lista med keys för objekt som är för gamla
                    List<string> purge = new List<string>();
                    foreach (var item in Data.ExistingItems())
                        if (!item.Value.IsValid(Lifetime))
                            purge.Add(item.Key);
                    foreach (string s in purge.ExistingItems())
                        Data.Remove(s);
                    // The threshold only grows. For example, 1500 live entries after a purge raise
                    // it from 1000 to 1510.
                    PurgeThreashold = Math.Max(Data.Count + 10, PurgeThreashold);
                    LastPurge = DateTime.Now;                
				}
			}
        }
        protected virtual T Reload(string s)
        {
            // Without a callback this returns null.
            return Callback?.Invoke(s);
        }
    }

}
