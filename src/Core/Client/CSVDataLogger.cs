using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Interfaces;
using Normevex.Core.Repository;

namespace Normevex.Core.Client
{
    /// <summary>
    /// Writes the data that reaches the active display configuration to a CSV file, one row per
    /// data record: the time it arrived, then the columns of the Data type. Each run starts a new
    /// file, named after its start time, in the DataLogs folder of the application data.
    /// </summary>
    public class CSVDataLogger : IClientService
    {
        private readonly IActiveDisplayConfig activeDisplayConfig;
        private readonly List<PropertyInfo> columns = RecordColumns.Of(typeof(Data));
        private readonly object writing = new object();
        private string filePath;

        public CSVDataLogger(IActiveDisplayConfig activeDisplayConfig)
        {
            this.activeDisplayConfig = activeDisplayConfig;
        }

        public void Start()
        {
            var folder = Path.Combine(RepositoryService.ApplicationDataPath, "DataLogs");
            Directory.CreateDirectory(folder);
            filePath = Path.Combine(folder, "Data " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss", CultureInfo.InvariantCulture) + ".csv");
            WriteLines(new[] { Row(new[] { "Time" }.Concat(columns.Select(c => c.Name))) });
            activeDisplayConfig.DataUpdated += Write;
            Log.AtInfo("Logging data to " + filePath, "CSVDataLogger");
        }

        private void Write(IEnumerable<Data> data)
        {
            var time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            WriteLines(data.Select(d => Row(new[] { time }.Concat(RecordColumns.Values(d, columns)))).ToList());
        }

        private void WriteLines(IEnumerable<string> lines)
        {
            try
            {
                lock (writing)
                {
                    File.AppendAllLines(filePath, lines);
                }
            }
            catch (IOException ex)
            {
                Log.AtError("Data not logged to " + filePath + ": " + ex.Message);
            }
        }

        /// <summary>
        /// The fields as one CSV line; a field with a comma, a quote or a line break is quoted.
        /// </summary>
        private static string Row(IEnumerable<string> fields)
        {
            return string.Join(",", fields.Select(f => f.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + f.Replace("\"", "\"\"") + "\"" : f));
        }
    }
}
