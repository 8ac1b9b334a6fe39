/*
 * Holds two routines that repair the template and standard transducer stores. Start does nothing.
 * RestoreMissingTemperatureTransducer sends a validated templates file into the templates store
 * and copies the first transducer whose name contains "385" into the standard store.
 * RestoreOld100XXTransducer swaps one standard-store transducer for a clone with a different
 * identifier and logs the repair.
 */
using System;
using System.IO;
using System.Linq;

using Normevex.Core;
using Normevex.Core.Client.Helpers;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Client.Client
{
    public class DBRepair : IClientService
    {
        public DBRepair()
        {
        }

        public void Start()
        {
        }

        void RestoreMissingTemperatureTransducer()
        {
            var store = All.AllStores[Stores.Templates];
            var metFile = new MetFile(MetFileType.Templates);
            using (var fs = File.OpenRead(@"C:\Yosemite\Hydro\2.01\Yosemite\databases\templates.met"))
            {
                var stream = metFile.Validate(fs, false);
                store.Send(stream);
                
                // First throws if no name matches, which ends the routine before the standard
                // store is touched.
                var temperatureTransducer = store.All(new Transducer()).First(transducer => transducer.Name.Contains("385"));

                All.AllStores[Stores.Standard].Add(temperatureTransducer);
            }
        }

        static void RestoreOld100XXTransducer()
        {
            // The read-only flag is cleared through a cast to the concrete Store, which throws if
            // the registered store is another implementation.
            IStore store = All.AllStores[Stores.Standard];
            ((Store) store).IsReadOnly = false;
            var badId = new Guid("3E9699AE-DBCD-4446-BD1F-F9DB2C2A6E32");
            var goodId = new Guid("bd15daab-42c9-419b-9bfd-c06d0c80e251");

            var goodTransducer = store.Single<Transducer>(goodId);
            // The clone keeps every field of the good record. It takes the other identifier as
            // both Id and TemplateId, and the original record is deleted before the clone is
            // added.
            var newTransducer = goodTransducer.Clone<Transducer>();
            newTransducer.Id = badId;
            newTransducer.TemplateId = badId;
            store.Delete(goodTransducer);
            store.Add(newTransducer);
            Log.AtInfo("DB has been repaired");
        }
    }
}
