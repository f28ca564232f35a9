using System.Collections.Generic;
using System.IO;

namespace garveRix
{
    /// <summary>
    /// Reads and writes one .ini file: [section] lines and key=value lines under them.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Returns the value, or "" when the file, the section or the key is missing.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
                return "";
            string section = "";
            foreach (string line in File.ReadAllLines(path))
            {
                string trimmed = line.Trim();
                if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
                    section = trimmed.Substring(1, trimmed.Length - 2);
                else if (section == Section && trimmed.Contains("=") && trimmed.Substring(0, trimmed.IndexOf('=')).Trim() == Key)
                    return trimmed.Substring(trimmed.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        /// <summary>
        /// Sets the key in its section, adding the section, the key or the file where missing.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            string section = "";
            int end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string trimmed = lines[i].Trim();
                if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
                    section = trimmed.Substring(1, trimmed.Length - 2);
                else if (section == Section && trimmed.Contains("=") && trimmed.Substring(0, trimmed.IndexOf('=')).Trim() == Key)
                {
                    lines[i] = Key + "=" + Value;
                    File.WriteAllLines(path, lines);
                    return;
                }
                if (section == Section)
                    end = i;
            }
            if (end < 0)
            {
                lines.Add("[" + Section + "]");
                end = lines.Count - 1;
            }
            lines.Insert(end + 1, Key + "=" + Value);
            File.WriteAllLines(path, lines);
        }
    }
}
