/*
 * Keeps typed objects in Akavache's LocalMachine blob cache, blocking with Wait so callers get
 * plain values. Writing to a key that already holds an object merges the stored and incoming
 * objects property by property instead of overwriting it. Init seeds the User and AppConfig
 * entries with new instances when they are absent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Akavache;
using SolnoVio.Models;
using Newtonsoft.Json;

using System.Reactive.Linq;

namespace SolnoVio.Helpers
{
    public class CacheManager
    {
        public void Init()
        {
            // An existing entry is passed back through SetCachedObject and so is merged with
            // itself, keeping its values.
            SetCachedObject(CacheKeys.User, GetCachedObject<User>(CacheKeys.User) == null ? new User() : GetCachedObject<User>(CacheKeys.User));
            SetCachedObject(CacheKeys.AppConfig, GetCachedObject<AppConfig>(CacheKeys.AppConfig) == null ? new AppConfig() : GetCachedObject<AppConfig>(CacheKeys.AppConfig));
        }

        public void SetCachedObject<T>(string key, T data, int expday = 90000)
        {
            var ndata = GetCachedObject<T>(key);

            if (ndata != null)
            {
                // Arguments go cached-first: UpdateCachedObject receives the stored object as data
                // and the incoming one as ndata.
                UpdateCachedObject(key, ndata, data);
                return;
            }
            BlobCache.LocalMachine.InsertObject(key, data);
        }

        public T GetCachedObject<T>(string key)
        {
            // A missing key gives default(T), null for classes, instead of an exception.
            return BlobCache.LocalMachine.GetObject<T>(key).Catch((Func<KeyNotFoundException, IObservable<T>>)(ex =>
            {
                return Observable.Return<T>(default(T));
            })).Wait();
        }

        protected void UpdateCachedObject<T>(string key, T data, T ndata, int expday = 10000)
        {
            var nobj = ndata;
            // Lists and strings skip merging and are replaced whole by the incoming value.
            if (!(data is IList) && !(data is string))
            {
                nobj = MergeObjects(data, ndata);
            }
            BlobCache.LocalMachine.Invalidate(key);
            BlobCache.LocalMachine.InsertObject(key, nobj);
        }

        protected T MergeObjects<T>(T obj1, T obj2)
        {
            // T needs a public parameterless constructor for CreateInstance to succeed.
            var obj3 = Activator.CreateInstance(typeof(T));
            foreach (var pi in typeof(T).GetRuntimeProperties())
            {
                object defaultValue;
                if (pi.PropertyType.GetTypeInfo().IsValueType)
                    defaultValue = Activator.CreateInstance(pi.PropertyType);
                else
                    defaultValue = null;

                // obj2, the incoming object, is read first; a null there falls back to obj1's
                // value.
                var value = pi.GetValue(obj2, null);
                if (value != defaultValue)
                    pi.SetValue(obj3, value, null);
                else
                {
                    value = pi.GetValue(obj1, null);
                    if (value != defaultValue)
                        pi.SetValue(obj3, value, null);
                }
            }
            return (T)obj3;
        }
    }
}
