/*
 * Per-user registry helpers. Read returns a string value or a fallback, and DataPath uses it to
 * find a data folder, storing a default under local application data when none is set.
 */
using Microsoft.Win32;
using System;
using System.IO;

internal class Module
{
  /// <summary>
  /// Returns ppDefault when the key is null, the value is absent, or GetValue throws.
  /// </summary>
  internal static string Read(RegistryKey ppKey, string ppEntry, string ppDefault)
  {
    if (ppKey != null)
    {
      object value = null;
      try
      {
        value = ppKey.GetValue(ppEntry);
      }
      catch (Exception)
      {
        return ppDefault;
      }
      if (value != null)
        return (string) value;
    }
    return ppDefault;
  }

  internal static string DataPath(string ppOptionsRegistryPath, string ppCompany, string ppSoftware)
  {
    // CreateSubKey opens the key or creates it if it is missing.
    RegistryKey ppKey = Registry.CurrentUser.CreateSubKey(ppOptionsRegistryPath);
    string dataPath = Module.Read(ppKey, "DataPath", "");
    if (string.IsNullOrEmpty(dataPath))
    {
      // Example: company "A" and software "B" give <LocalAppData>\A\B. Writing it back means later
      // calls read the stored value directly.
      string defaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ppCompany, ppSoftware);
      if (ppKey != null)
      {
        ppKey.SetValue("DataPath", defaultPath);
        ppKey.Flush();
      }
      dataPath = defaultPath;
    }
    ppKey?.Close();
    return dataPath;
  }
}
