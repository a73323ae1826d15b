// Stand-in for Xamarin.Essentials' Preferences: key/value settings kept in preferences.json in the device folder.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly object fileLock = new object();

        static string FilePath => Path.Combine(FileSystem.DeviceFolder, "preferences.json");

        public static bool ContainsKey(string key)
        {
            return Load().ContainsKey(key);
        }

        public static string Get(string key, string defaultValue)
        {
            return Load().TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static int Get(string key, int defaultValue)
        {
            return Load().TryGetValue(key, out var value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static bool Get(string key, bool defaultValue)
        {
            return Load().TryGetValue(key, out var value) ? bool.Parse(value) : defaultValue;
        }

        /// <summary>
        /// A null value is stored under the key, so ContainsKey stays true, unlike
        /// Xamarin.Essentials, which removes the key when the value is null.
        /// </summary>
        public static void Set(string key, string value)
        {
            Save(key, value);
        }

        public static void Set(string key, int value)
        {
            Save(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void Set(string key, bool value)
        {
            Save(key, value.ToString());
        }

        public static void Remove(string key)
        {
            lock (fileLock)
            {
                var values = Load();
                if (values.Remove(key))
                    Write(values);
            }
        }

        static Dictionary<string, string> Load()
        {
            lock (fileLock)
            {
                var path = FilePath;
                if (!File.Exists(path))
                    return new Dictionary<string, string>();
                return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path));
            }
        }

        static void Save(string key, string value)
        {
            lock (fileLock)
            {
                var values = Load();
                values[key] = value;
                Write(values);
            }
        }

        static void Write(Dictionary<string, string> values)
        {
            Directory.CreateDirectory(FileSystem.DeviceFolder);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(values, Formatting.Indented));
        }
    }
}
