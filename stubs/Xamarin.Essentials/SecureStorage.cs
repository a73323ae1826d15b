// Stand-in for Xamarin.Essentials' SecureStorage: as on Android, each value is encrypted with AES under a key
// that the device keeps apart (here the file "keystore" in the device folder, for the Android KeyStore), and
// only the cipher text is written to securestorage.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        static readonly object fileLock = new object();

        static string FilePath => Path.Combine(FileSystem.DeviceFolder, "securestorage.json");

        static string KeyPath => Path.Combine(FileSystem.DeviceFolder, "keystore");

        public static Task<string> GetAsync(string key)
        {
            lock (fileLock)
            {
                if (!Load().TryGetValue(key, out var value))
                    return Task.FromResult<string>(null);
                var data = Convert.FromBase64String(value);
                // A value that no longer decrypts under the key throws here; Xamarin.Essentials on
                // Android removes such a value and returns null.
                using (var aes = Aes.Create())
                {
                    aes.Key = Key();
                    var iv = new byte[16];
                    Array.Copy(data, iv, iv.Length);
                    aes.IV = iv;
                    using (var decryptor = aes.CreateDecryptor())
                        return Task.FromResult(Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16)));
                }
            }
        }

        public static Task SetAsync(string key, string value)
        {
            lock (fileLock)
            {
                using (var aes = Aes.Create())
                {
                    aes.Key = Key();
                    aes.GenerateIV();
                    var plain = Encoding.UTF8.GetBytes(value);
                    byte[] cipher;
                    using (var encryptor = aes.CreateEncryptor())
                        cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    var values = Load();
                    values[key] = Convert.ToBase64String(Concat(aes.IV, cipher));
                    Save(values);
                }
            }
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            lock (fileLock)
            {
                var values = Load();
                var removed = values.Remove(key);
                Save(values);
                return removed;
            }
        }

        static byte[] Key()
        {
            if (!File.Exists(KeyPath))
            {
                Directory.CreateDirectory(FileSystem.DeviceFolder);
                using (var aes = Aes.Create())
                {
                    aes.KeySize = 256;
                    File.WriteAllBytes(KeyPath, aes.Key);
                }
            }
            return File.ReadAllBytes(KeyPath);
        }

        static byte[] Concat(byte[] first, byte[] second)
        {
            var all = new byte[first.Length + second.Length];
            first.CopyTo(all, 0);
            second.CopyTo(all, first.Length);
            return all;
        }

        static Dictionary<string, string> Load()
        {
            if (!File.Exists(FilePath))
                return new Dictionary<string, string>();
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath));
        }

        static void Save(Dictionary<string, string> values)
        {
            Directory.CreateDirectory(FileSystem.DeviceFolder);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(values, Formatting.Indented));
        }
    }
}
