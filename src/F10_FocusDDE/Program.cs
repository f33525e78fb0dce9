/*
 * Writes a fixed Options value into the Excel options key of each Office version found under the
 * given current-user registry path, and reports progress on the console. Main runs it for both the
 * plain and the Wow6432Node paths.
 */
using System;
using Microsoft.Win32;

namespace FocusFixIt
{
    class Program
    {
        private static void fixDDE(String elementName)
        {
            String KeyName = "Software\\" + elementName + "\\Office";
            int valor = 0x57;
            RegistryKey StarterKey = Registry.CurrentUser;
            // Opened read-only; if the key is absent, nothing is written.
            RegistryKey Keys = StarterKey.OpenSubKey(KeyName);
            if (Keys != null)
            {
                Console.Out.WriteLine("Elementos en " + KeyName + ": " + Keys.GetSubKeyNames().Length);
                foreach (String Clave in Keys.GetSubKeyNames())
                {
                    // Only subkey names ending in ".0", such as "16.0", count as versions.
                    if (Clave.EndsWith(".0"))
                    {
                        // Opened writable; a version without an Excel\Options key is skipped, not
                        // created.
                        RegistryKey OfficeVersion = StarterKey.OpenSubKey(KeyName + "\\" + Clave + "\\Excel\\Options", true);
                        if (OfficeVersion != null)
                        {
                            // An int argument is stored as a REG_DWORD, replacing any existing
                            // value.
                            OfficeVersion.SetValue("Options", valor);
                            OfficeVersion.Close();
                            Console.Out.WriteLine("DDE Ajustado en la clave '" + KeyName + "\\" + Clave + "\\Excel\\Options'");
                        }
                    }
                }
                Keys.Close();
            }
            StarterKey.Close();
        }
        
        static void Main(string[] args)
        {
            fixDDE("Microsoft");
            fixDDE("Wow6432Node\\Microsoft");
        }
    }
}
