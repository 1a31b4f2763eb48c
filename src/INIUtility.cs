/*
 * Reads and writes single key=value entries in INI-style text files, reading the whole file line
 * by line on every call and tracking which [section] the current line is in. Section and key names
 * are matched after trimming and without regard to case, through IsSection and IsKey. INIWrite
 * rewrites the whole file, replacing an existing key in place or inserting a new one after the
 * section's last non-blank line, and reports any error as false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace FileOps
{
    public static class INIUtility
    {
        public static string INIRead(string sFile, string sSection, string sKey, string sDefault)
        {
            if (!File.Exists(sFile))
            {
                return sDefault;
            }

            bool bInSection = false;
            foreach (string sLine in File.ReadAllLines(sFile))
            {
                string sTrim = sLine.Trim();
                // Any line beginning with '[' resets the section state, so even a malformed header
                // that fails IsSection ends a matching section.
                if (sTrim.StartsWith("["))
                {
                    bInSection = IsSection(sTrim, sSection);
                }
                else if (bInSection && IsKey(sTrim, sKey))
                {
                    // The value is everything after the first '=', trimmed, so 'Left = 10' gives
                    // '10'; the first matching key found wins.
                    return sTrim.Substring(sTrim.IndexOf('=') + 1).Trim();
                }
            }

            return sDefault;
        }

        public static bool INIWrite(string sFile, string sSection, string sKey, string sValue)
        {
            try
            {
                List<string> Lines = new List<string>();
                if (File.Exists(sFile))
                {
                    Lines.AddRange(File.ReadAllLines(sFile));
                }

                int nSection = -1;
                // nInsert starts at the end of the file; once the section is found it follows the
                // line after the section's last non-blank entry, so a new key goes ahead of
                // trailing blank lines.
                int nInsert = Lines.Count;
                for (int i = 0; i < Lines.Count; i++)
                {
                    string sTrim = Lines[i].Trim();
                    if (sTrim.StartsWith("["))
                    {
                        if (nSection >= 0)
                        {
                            // The next header after the matching section ends the scan, so only
                            // the first occurrence of a section is ever edited.
                            break;
                        }
                        if (IsSection(sTrim, sSection))
                        {
                            nSection = i;
                            nInsert = i + 1;
                        }
                    }
                    else if (nSection >= 0 && IsKey(sTrim, sKey))
                    {
                        Lines[i] = sKey + "=" + sValue;
                        File.WriteAllLines(sFile, Lines);
                        return true;
                    }
                    else if (nSection >= 0 && sTrim.Length > 0)
                    {
                        nInsert = i + 1;
                    }
                }

                // Without a matching section, a header is appended and the key follows it: writing
                // Other/Top=20 to a file holding [Common] and Left=10 adds [Other] and Top=20 at
                // the end.
                if (nSection < 0)
                {
                    Lines.Add("[" + sSection + "]");
                    nInsert = Lines.Count;
                }

                Lines.Insert(nInsert, sKey + "=" + sValue);
                File.WriteAllLines(sFile, Lines);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        static bool IsSection(string sLine, string sSection)
        {
            // Text between the brackets is trimmed, so '[ Common ]' matches 'Common'.
            return sLine.EndsWith("]") && string.Equals(sLine.Substring(1, sLine.Length - 2).Trim(), sSection, StringComparison.OrdinalIgnoreCase);
        }

        static bool IsKey(string sLine, string sKey)
        {
            int nEquals = sLine.IndexOf('=');
            // nEquals > 0 rejects lines without '=' and lines that start with it, such as '=x'.
            return nEquals > 0 && string.Equals(sLine.Substring(0, nEquals).Trim(), sKey, StringComparison.OrdinalIgnoreCase);
        }
    }
}
