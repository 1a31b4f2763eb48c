/*
 * Wraps the default, unnamed value of keys under HKEY_CLASSES_ROOT. Read returns that value, or
 * null when the key is absent or the value is not a string. Write creates the key as needed, and
 * DeleteSubKeyTree removes a key together with its subkeys. Only Write and DeleteSubKeyTree turn
 * errors into false.
 */
using System;
using Microsoft.Win32;

namespace FileOps
{
    public class RegUtility
    {
        public string Read(string sKey)
        {
            using (RegistryKey Key = Registry.ClassesRoot.OpenSubKey(sKey))
            {
                if (Key == null)
                {
                    return null;
                }

                return Key.GetValue("") as string;
            }
        }

        public bool Write(string sKey, string sValue)
        {
            try
            {
                using (RegistryKey Key = Registry.ClassesRoot.CreateSubKey(sKey))
                {
                    Key.SetValue("", sValue);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool DeleteSubKeyTree(string sKey)
        {
            try
            {
                Registry.ClassesRoot.DeleteSubKeyTree(sKey);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
