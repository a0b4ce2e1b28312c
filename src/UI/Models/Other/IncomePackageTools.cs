/*
 * Parses a package specification stream into a header list and raw data lines, then maps each line
 * onto an IncomePackage by matching headers to DisplayName attributes. WczytajPlikDoZmiennej fills
 * ColumnName and RowValue. GetIncomePackage reads only those two lists, so it yields nothing
 * useful until they are filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;

namespace telverio.HurtownieSync.UI.Models.Other
{
    public class IncomePackageTools
    {
        public List<string> ColumnName { get; set; }
        public List<string> RowValue { get; set; }

        public IncomePackageTools()
        {
            ColumnName = new List<string>();
            RowValue = new List<string>();
        }

        /// <summary>
        /// Replaces any previous headers. Each cell is trimmed of spaces at both ends, so " Nr
        /// faktury " matches the DisplayName "Nr faktury".
        /// </summary>
        public void GetColumnName(string value)
        {
            ColumnName = new List<string>();
            var splitStr = value.Split(';');
            foreach (var str in splitStr)
            {
                string strTrim = str.TrimStart(' ').TrimEnd(' ');
                ColumnName.Add(strTrim);
            }
        }
        public static IncomePackageTools WczytajPlikDoZmiennej(Stream stream, Encoding kodowanie)
        {
            var plikWynikowy = new IncomePackageTools();
            List<string> rd = new List<string>();
            string columnValue = "";
            // A null stream returns an instance with both lists empty.
            if(stream == null) return plikWynikowy;
            bool columnNameIsAdded = false;
            using (var sr = new StreamReader(stream, kodowanie))
            {
                string line = "";
                while ((line = sr.ReadLine()) != null)
                {
                    // Lines starting with SPECYFIKACJA are skipped wherever they appear. The first
                    // other line becomes the header, and every later line is data until one starts
                    // with AWIZACJA, which stops reading.
                    if (line.StartsWith("SPECYFIKACJA"))
                    {
                        //do nothing
                    }
                    else if (!columnNameIsAdded)
                    {
                        columnValue = line;
                        columnNameIsAdded = true;
                    }
                    else
                    {
                        if (line.StartsWith("AWIZACJA"))
                        {
                            break;
                        }

                        rd.Add(line);
                    }
                }
            }
            // When no header line was found, columnValue stays empty and ColumnName ends up as one
            // empty entry.
            plikWynikowy.GetColumnName(columnValue);
            plikWynikowy.RowValue = rd;

            return plikWynikowy;
        }

        public List<IncomePackage> GetIncomePackage()
        {
            List<IncomePackage> result = new List<IncomePackage>();
            foreach (var rowItem in RowValue)
            {
                // Blank or whitespace-only lines produce no package.
                if (string.IsNullOrWhiteSpace(rowItem))
                    continue;
                var splitStr = rowItem.Split(';');
                IncomePackage incomePackage = new IncomePackage();
                var propInfo = incomePackage.GetType().GetProperties();
                // Only positions present in both the header and the row are used. For example, 3
                // headers and 5 cells fill from the first 3 cells only.
                for (int i = 0; i < ColumnName.Count && i < splitStr.Length; i++)
                {
                    foreach (PropertyInfo property in propInfo)
                    {
                        var attr = (DisplayNameAttribute)property.GetCustomAttribute(typeof(DisplayNameAttribute), true);
                        var attrValue = attr?.DisplayName;
                        // Properties without a DisplayName, such as the read-only GetDateTime, are
                        // never set. Columns whose header matches no DisplayName are dropped, and
                        // properties with no matching column stay null.
                        if (attrValue != null && ColumnName[i] == attrValue)
                        {
                            property.SetValue(incomePackage, splitStr[i]);
                            break;
                        }
                    }
                }
                result.Add(incomePackage);
            }
            return result;
        }
    }
}
