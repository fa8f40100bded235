using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace Tests
{
    /// <summary>A user's file or registry key that a test must change: saved when kept, put back as it
    /// was (or removed, with the folder made for it, when there was none) on Dispose.</summary>
    sealed class Kept : IDisposable
    {
        readonly Action _restore;

        Kept(Action restore) => _restore = restore;

        public void Dispose() => _restore();

        public static Kept File(string path)
        {
            byte[] saved = System.IO.File.Exists(path) ? System.IO.File.ReadAllBytes(path) : null;
            string folder = Path.GetDirectoryName(path);
            bool folderExisted = Directory.Exists(folder);
            return new Kept(() =>
            {
                if (saved != null) System.IO.File.WriteAllBytes(path, saved);
                else System.IO.File.Delete(path);
                if (!folderExisted && Directory.Exists(folder) && !Directory.EnumerateFileSystemEntries(folder).Any())
                    Directory.Delete(folder);
            });
        }

        public static Kept Key(RegistryKey root, string path)
        {
            Dictionary<string, (object Value, RegistryValueKind Kind)> saved;
            using (RegistryKey key = root.OpenSubKey(path))
                saved = key?.GetValueNames().ToDictionary(name => name, name => (key.GetValue(name), key.GetValueKind(name)));
            // the outermost key of the path that is not there yet: removed with all under it
            string[] parts = path.Split('\\');
            string missing = Enumerable.Range(1, parts.Length).Select(n => string.Join("\\", parts.Take(n))).FirstOrDefault(prefix =>
            {
                using (RegistryKey key = root.OpenSubKey(prefix))
                    return key == null;
            });
            return new Kept(() =>
            {
                if (saved == null)
                {
                    root.DeleteSubKeyTree(missing, false);
                    return;
                }
                using (RegistryKey key = root.CreateSubKey(path))
                {
                    foreach (string name in key.GetValueNames().Except(saved.Keys))
                        key.DeleteValue(name);
                    foreach (var value in saved)
                        key.SetValue(value.Key, value.Value.Value, value.Value.Kind);
                }
            });
        }
    }
}
