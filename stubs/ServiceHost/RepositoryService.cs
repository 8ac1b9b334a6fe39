// Stand-in for the server program that commands the racks: not the real server.
using System.Collections.Generic;
using System.ServiceModel;
using Normevex.Core;
using Normevex.Core.Interfaces;
using Normevex.Core.Repository;

namespace Normevex.StandIn
{
    /// <summary>
    /// The repository ("Repository" endpoint): each store's records kept in memory as the
    /// protobuf bytes the client sent; only the simulator's store is also written to disk, to the
    /// simulator's files (SimulatorFiles).
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class RepositoryService : IRepositoryService
    {
        private readonly Dictionary<string, byte[]> stores = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, Subscribers<IRepositoryServiceEvents>> subscribers = new Dictionary<string, Subscribers<IRepositoryServiceEvents>>();

        public bool IsAlive()
        {
            return true;
        }

        public byte[] Retrieve(string store)
        {
            lock (stores)
            {
                byte[] records;
                return stores.TryGetValue(store, out records) ? records : new byte[0];
            }
        }

        public void Send(string store, byte[] records)
        {
            lock (stores)
            {
                stores[store] = records ?? new byte[0];
                if (store == Stores.SimulatorMeasurement)
                {
                    SimulatorFiles.Write(records);
                }
            }
            Log.AtInfo(GetType().Name + ": store " + store + " now " + (records ?? new byte[0]).Length + " bytes");
            SubscribersOf(store).Notify(callback => callback.RecordsChanged(store));
        }

        public void Subscribe(string store)
        {
            SubscribersOf(store).AddCaller();
        }

        /// <summary>
        /// Checks the passwords of the clients of other machines; without it no one is admitted.
        /// </summary>
        public RemoteAccess Access { get; set; }

        public bool LogOn(string userName, string password, bool isReadOnly)
        {
            return Access != null && Access.Admits(userName, password, isReadOnly);
        }

        private Subscribers<IRepositoryServiceEvents> SubscribersOf(string store)
        {
            lock (subscribers)
            {
                Subscribers<IRepositoryServiceEvents> ofStore;
                if (!subscribers.TryGetValue(store, out ofStore))
                {
                    ofStore = new Subscribers<IRepositoryServiceEvents>();
                    subscribers.Add(store, ofStore);
                }
                return ofStore;
            }
        }
    }
}
