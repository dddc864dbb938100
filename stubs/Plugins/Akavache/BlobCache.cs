// Stand-in of the NuGet package Akavache: the app's local key-value cache. Values are kept as JSON
// in a file, so they survive a restart of the app as on a phone. The folder is the setting
// SOLNOVIO_DATA when set, else <LocalApplicationData>/<ApplicationName>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive;
using System.Reactive.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Stubs;

namespace Akavache
{
    public interface IBlobCache
    {
        /// <summary>Stores the value at once; the result only reports completion.</summary>
        IObservable<Unit> InsertObject<T>(string key, T value);
        /// <summary>The stored value; a missing key errors with KeyNotFoundException.</summary>
        IObservable<T> GetObject<T>(string key);
        /// <summary>Removes the key at once.</summary>
        IObservable<Unit> Invalidate(string key);
    }

    public static class BlobCache
    {
        static readonly object gate = new object();
        static IBlobCache localMachine;

        public static string ApplicationName { get; set; }

        /// <summary>The cache of this app on this phone, read from its file on first use.</summary>
        public static IBlobCache LocalMachine
        {
            get
            {
                lock (gate)
                {
                    if (localMachine == null)
                    {
                        var folder = Phone.Setting("SOLNOVIO_DATA");
                        if (string.IsNullOrEmpty(folder))
                        {
                            folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationName ?? "");
                        }
                        localMachine = new FileBlobCache(Path.Combine(folder, "blobs.json"));
                    }
                    return localMachine;
                }
            }
        }

        public static void EnsureInitialized()
        {
            _ = LocalMachine;
        }

        class FileBlobCache : IBlobCache
        {
            readonly string file;
            readonly JObject entries;

            public FileBlobCache(string file)
            {
                this.file = file;
                entries = File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : new JObject();
            }

            public IObservable<Unit> InsertObject<T>(string key, T value)
            {
                lock (entries)
                {
                    entries[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
                    Save();
                }
                return Observable.Return(Unit.Default);
            }

            public IObservable<T> GetObject<T>(string key)
            {
                JToken value;
                lock (entries)
                {
                    if (!entries.TryGetValue(key, out value))
                    {
                        return Observable.Throw<T>(new KeyNotFoundException("The key " + key + " is not in the cache."));
                    }
                    value = value.DeepClone();
                }
                try
                {
                    return Observable.Return(value.ToObject<T>());
                }
                catch (JsonException ex)
                {
                    return Observable.Throw<T>(ex);
                }
            }

            public IObservable<Unit> Invalidate(string key)
            {
                lock (entries)
                {
                    if (entries.Remove(key))
                    {
                        Save();
                    }
                }
                return Observable.Return(Unit.Default);
            }

            void Save()
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                var temp = file + ".tmp";
                File.WriteAllText(temp, entries.ToString(Formatting.Indented));
                if (File.Exists(file))
                {
                    File.Replace(temp, file, null);
                }
                else
                {
                    File.Move(temp, file);
                }
            }
        }
    }
}
