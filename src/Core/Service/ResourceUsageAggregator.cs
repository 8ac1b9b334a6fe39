using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Normevex.Core.Client;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Service
{
    /// <summary>
    /// Measures how full the panel's disks are: the disk the client runs from ("HD") and the
    /// removable drives ("SD"), in percent used. Each drive's value keeps one Id (made from its
    /// name), so the store holds one value a drive and updates it.
    /// </summary>
    public class ResourceUsageAggregator
    {
        private readonly RemovableDriveDetector detector;
        private readonly IStore store;
        private readonly HashSet<Guid> stored = new HashSet<Guid>();

        public ResourceUsageAggregator(RemovableDriveDetector detector, IStore store)
        {
            this.detector = detector;
            this.store = store;
        }

        /// <summary>
        /// Measures the disks and keeps the values in the store; returns them.
        /// </summary>
        public List<Data> Sample()
        {
            var drives = new List<Tuple<string, DriveInfo>>
            {
                Tuple.Create("HD", new DriveInfo(Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory)))
            };
            drives.AddRange(detector.GetReadyRemovableDrives().Select(d => Tuple.Create("SD " + d.Name, d)));
            var values = drives.Where(d => d.Item2.IsReady && d.Item2.TotalSize > 0)
                .Select(d => new Data
                {
                    Id = IdOf(d.Item1),
                    Value = 100f * (d.Item2.TotalSize - d.Item2.AvailableFreeSpace) / d.Item2.TotalSize,
                    TimeStamp = DateTime.Now
                }).ToList();
            var added = values.Where(v => stored.Add(v.Id)).Cast<Record>().ToList();
            if (added.Count > 0)
            {
                store.AddMany(added);
            }
            var updated = values.Except(added.Cast<Data>()).Cast<Record>().ToList();
            if (updated.Count > 0)
            {
                store.UpdateMany(updated);
            }
            return values;
        }

        /// <summary>
        /// The Id of a drive's value, the same on every run.
        /// </summary>
        public static Guid IdOf(string drive)
        {
            using (var md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes("ResourceUsage:" + drive)));
            }
        }
    }
}
