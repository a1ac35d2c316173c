using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using IniParser;
using IniParser.Model;

namespace SFCManager
{
    /// <summary>
    /// The program's INI access: the Win32 profile calls under their own names, reading and
    /// writing the file with ini-parser, since kernel32 is not there under Mono.
    /// </summary>
    public static class Param
    {
        public static string IniFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SFCManager.ini");

        // The Message list's default columns as name/width pairs: one for each sub-item that every
        // row writes before its payload fields. List_Init fills the widths from ListColumnsWidth.
        public static string[] Columns_Default =
        {
            "No", "50", "Time", "60", "Factory", "48", "Table", "38", "Product", "48", "Model No", "62",
            "Line No", "53", "Station", "95", "Machine No", "37", "Version", "38", "Command", "116", "SFC Return", "95"
        };

        // The user columns ([List_Columns]) as name/width pairs, in file order.
        public static List<string> Columns_User = new List<string>();

        // The error codes of the test program as code/description pairs.
        public static List<string> ErrorCodeList = new List<string>();

        static IniData Read(string file)
        {
            return File.Exists(file) ? new FileIniDataParser().ReadFile(file, Encoding.UTF8) : new IniData();
        }

        static void Write(string file, IniData data)
        {
            new FileIniDataParser().WriteFile(file, data, new UTF8Encoding(false));
        }

        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string file)
        {
            string value = Read(file)[section]?[key] ?? def;

            if (value.Length > size - 1)
            {
                value = value.Substring(0, size - 1);
            }

            retVal.Clear().Append(value);
            return value.Length;
        }

        public static int GetPrivateProfileInt(string section, string key, int def, string file)
        {
            int value;
            return int.TryParse(Read(file)[section]?[key], out value) ? value : def;
        }

        public static void WritePrivateProfileStringEx(string section, string key, string value)
        {
            IniData data = Read(IniFile);
            data.Sections.AddSection(section);
            data[section][key] = value;
            Write(IniFile, data);
        }

        public static void WritePrivateProfileInt(string section, string key, int value)
        {
            WritePrivateProfileStringEx(section, key, value.ToString());
        }

        // Replaces the whole section with the "key=value" lines of keyValues, separated by "\r\n".
        public static void WritePrivateProfileSection(string section, string keyValues, string file)
        {
            IniData data = Read(file);
            data.Sections.RemoveSection(section);
            data.Sections.AddSection(section);

            foreach (string line in keyValues.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = line.Split(new[] { '=' }, 2);
                data[section][pair[0]] = pair.Length > 1 ? pair[1] : "";
            }

            Write(file, data);
        }

        // The section's keys and values as name/value pairs, in file order.
        public static List<string> GetSection(string section, string file)
        {
            List<string> list = new List<string>();

            foreach (KeyData key in Read(file)[section] ?? new KeyDataCollection())
            {
                list.Add(key.KeyName);
                list.Add(key.Value);
            }

            return list;
        }

        public static void GetSectionList(string section, string file)
        {
            Columns_User = GetSection(section, file);
        }
    }
}
