/*
 * Looks up province names by country ID and province ID from a static cache that fills lazily from
 * per-country key=value files. The first time GetProvinceName sees a country, it loads that
 * country's file through LoadProvinceList and records the country in _loadedCoutries.
 * LoadProvinceList parses the file with IniToDic, prefixes each key with the country ID and merges
 * the result into _provinceDic. Lookups then use keys of the form "country-province".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Alvimex.Devices
{
    public class HIKHelper
    {
        private static Dictionary<string, string> _provinceDic;
        private static List<int> _loadedCoutries;

        public static string GetProvinceName(int countryID, int provinceID)
        {
            string result = string.Empty;
            if (_provinceDic == null || !_loadedCoutries.Contains(countryID))
            {
                LoadProvinceList(countryID);

                if(_loadedCoutries == null)
                {
                    _loadedCoutries = new List<int>();
                }
                // The country is marked as loaded even when its file is missing or empty, so the
                // file is never read again and such lookups return an empty string.
                _loadedCoutries.Add(countryID);
            }

            string key = $"{countryID}-{provinceID}";
            if (_provinceDic.Keys.Contains(key))
            {
                result = _provinceDic[key];
            }

            return result;
        }

        private static void LoadProvinceList(int countryID)
        {
            // Relative path, so it resolves against the process's current directory, two levels
            // up.
            string provinceDir = @"..\..\HIKVISION\";
            Dictionary<string, string> addDic = new Dictionary<string, string>();
            if(_provinceDic == null)
            {
                _provinceDic = new Dictionary<string, string>();
            }
            if (countryID == 0)
            {
                addDic = IniToDic($@"{provinceDir}Default.province");
            }
            else
            {
                addDic = IniToDic($@"{provinceDir}{countryID}.province");
            }
            if(addDic.Count > 0)
            {
                // Example: country 3 with the file line "7 = X" is stored under the key "3-7".
                addDic = addDic.ToDictionary(x=> $"{countryID}-{x.Key}", x=>x.Value);
                _provinceDic = _provinceDic.Union(addDic).ToDictionary(x => x.Key, x => x.Value);
            }
        }

        private static Dictionary<string, string> IniToDic(string iniFile)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (!File.Exists(iniFile))
            {
                return dic;
            }

            try
            {
                var lines = File.ReadAllLines(iniFile, Encoding.UTF8);
                if (lines.Length > 0)
                {
                    // Only the text before the first '=' and the text between the first and second
                    // '=' are kept. A duplicate key makes ToDictionary throw; the catch below
                    // swallows it and an empty dictionary is returned.
                    dic = lines.Where(x => x.Contains("=")).Select(x => x.Split('=')).ToDictionary(x => x[0].Trim(), x => x[1].Trim());
                }
            }
            catch
            {

            }

            return dic;
        }
    }
}
