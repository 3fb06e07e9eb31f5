// Stand-in for Plugin.Settings (not served by NuGet): app settings persisted to a JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        T GetValueOrDefault<T>(string key, T defaultValue = default(T));
        bool AddOrUpdateValue<T>(string key, T value);
    }
}

namespace Plugin.Settings
{
    using Plugin.Settings.Abstractions;

    public static class CrossSettings
    {
        static ISettings current;
        public static ISettings Current => current ?? (current = new FileSettings());

        class FileSettings : ISettings
        {
            readonly string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Plugin.Settings", "settings.json");
            readonly Dictionary<string, string> values;

            public FileSettings()
            {
                values = File.Exists(file) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
            }

            public T GetValueOrDefault<T>(string key, T defaultValue = default(T))
            {
                lock (values)
                    return values.TryGetValue(key, out var json) ? JsonConvert.DeserializeObject<T>(json) : defaultValue;
            }

            /// <summary>
            /// Every write rewrites the whole file. Plugin.Settings keeps values in the platform's
            /// preference store.
            /// </summary>
            public bool AddOrUpdateValue<T>(string key, T value)
            {
                lock (values)
                {
                    values[key] = JsonConvert.SerializeObject(value);
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllText(file, JsonConvert.SerializeObject(values));
                }
                return true;
            }
        }
    }
}
