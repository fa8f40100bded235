using Microsoft.Win32;
using System;
using System.IO;

#nullable disable

internal class Module
{
  internal static string Read(RegistryKey ppKey, string ppEntry, string ppDefault)
  {
    if (ppKey != null)
    {
      object obj = null;
      try
      {
        obj = ppKey.GetValue(ppEntry);
      }
      catch (Exception ex)
      {
        return ppDefault;
      }
      if (obj != null)
        return (string) obj;
    }
    return ppDefault;
  }

  internal static string DataPath(string ppOptionsRegistryPath, string ppCompany, string ppSoftware)
  {
    RegistryKey ppKey = Registry.CurrentUser.CreateSubKey(ppOptionsRegistryPath);
    string str1 = Module.Read(ppKey, "DataPath", "");
    if (string.IsNullOrEmpty(str1))
    {
      string str2 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ppCompany, ppSoftware);
      if (ppKey != null)
      {
        ppKey.SetValue("DataPath", (object) str2);
        ppKey.Flush();
      }
      str1 = str2;
    }
    ppKey?.Close();
    return str1;
  }
}
