// Stand-in for the framework's System.Management (WMI), which Mono leaves empty and these
// machines can't serve. It answers "SELECT * from Class WHERE Property = 'value'" from the file
// Class.txt beside the program: a tab-separated header row of property names, one instance a row.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private static readonly Regex QueryForm = new Regex(@"^SELECT \* FROM (\w+) WHERE (\w+) = '((?:[^'\\]|\\.)*)'$", RegexOptions.IgnoreCase);

        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            // Only this single WHERE form is understood and anything else throws
            // ArgumentException, whereas real WMI accepts full WQL, such as property lists or no
            // WHERE clause.
            Match query = QueryForm.Match(queryString);
            if (!query.Success)
            {
                throw new ArgumentException("Invalid query: " + queryString);
            }
            string value = Regex.Replace(query.Groups[3].Value, @"\\(.)", "$1");
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, query.Groups[1].Value + ".txt"));
            string[] names = lines[0].Split('\t');
            int column = Array.FindIndex(names, name => string.Equals(name, query.Groups[2].Value, StringComparison.OrdinalIgnoreCase));
            if (column < 0)
            {
                throw new ArgumentException("Invalid query: no property " + query.Groups[2].Value);
            }
            ManagementObjectCollection results = new ManagementObjectCollection();
            for (int i = 1; i < lines.Length; i++)
            {
                string[] values = lines[i].Split('\t');
                if (string.Equals(values[column], value, StringComparison.OrdinalIgnoreCase))
                {
                    ManagementObject item = new ManagementObject();
                    for (int j = 0; j < names.Length; j++)
                    {
                        // Every value is the cell's string, unlike WMI, which gives typed values
                        // such as Boolean or UInt32.
                        item.Properties[names[j]] = new PropertyData { Value = values[j] };
                    }
                    results.Add(item);
                }
            }
            return results;
        }

        // Nothing to release: the stand-in holds no WMI handles.
        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

        public void Dispose()
        {
        }
    }

    public class PropertyDataCollection : Dictionary<string, PropertyData>
    {
        public PropertyDataCollection() : base(StringComparer.OrdinalIgnoreCase)
        {
        }
    }

    public class PropertyData
    {
        public object Value { get; set; }
    }
}
