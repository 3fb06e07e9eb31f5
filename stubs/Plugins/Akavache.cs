// Stand-in for Akavache (not served by NuGet): a persistent key/object cache kept as JSON files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Akavache
{
    public static class BlobCache
    {
        static Sqlite3.SQLitePersistentBlobCache localMachine;

        public static string ApplicationName { get; set; }

        public static Sqlite3.SQLitePersistentBlobCache LocalMachine =>
            localMachine ?? (localMachine = new Sqlite3.SQLitePersistentBlobCache(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
                ApplicationName ?? "Akavache", "blobs.json")));
    }
}

namespace Akavache.Sqlite3
{
    /// <summary>
    /// Entries are held in memory, and each insert rewrites the whole dictionary to a single JSON
    /// file. Akavache's SQLite cache stores each key as a row in a database.
    /// </summary>
    public class SQLitePersistentBlobCache
    {
        class Entry { public string Json; public DateTimeOffset? Expires; }

        readonly string file;
        readonly object gate = new object();
        Dictionary<string, Entry> entries;

        public SQLitePersistentBlobCache(string file)
        {
            this.file = file;
            entries = File.Exists(file) ? JsonConvert.DeserializeObject<Dictionary<string, Entry>>(File.ReadAllText(file)) : new Dictionary<string, Entry>();
        }

        /// <summary>
        /// Akavache's GetObject is typed as IObservable&lt;T&gt;; this returns an
        /// AsyncSubject&lt;T&gt;.
        /// </summary>
        public AsyncSubject<T> GetObject<T>(string key)
        {
            return Run(Observable.Start(() =>
            {
                lock (gate)
                {
                    if (!entries.TryGetValue(key, out var entry) || entry.Expires < DateTimeOffset.Now)
                        throw new KeyNotFoundException(key);
                    return JsonConvert.DeserializeObject<T>(entry.Json);
                }
            }));
        }

        public AsyncSubject<T> GetOrFetchObject<T>(string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration = null)
        {
            return Run(GetObject<T>(key).Catch<T, KeyNotFoundException>(_ => Observable.FromAsync(fetchFunc).Do(value =>
            {
                lock (gate)
                {
                    entries[key] = new Entry { Json = JsonConvert.SerializeObject(value), Expires = absoluteExpiration };
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllText(file, JsonConvert.SerializeObject(entries));
                }
            })));
        }

        // The result is awaitable by callers that import only Akavache.
        static AsyncSubject<T> Run<T>(IObservable<T> source)
        {
            var subject = new AsyncSubject<T>();
            source.Subscribe(subject);
            return subject;
        }
    }
}
