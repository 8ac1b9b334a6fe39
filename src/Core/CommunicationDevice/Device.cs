using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Normevex.Core.Extensions;
using Normevex.Core.Model;

namespace Normevex.Core.CommunicationDevice
{
    /// <summary>
    /// A rack that the client can connect to. Its requests go through Service, the device
    /// service's channel, which the device selector hands to the active device.
    /// </summary>
    public class Device : Record
    {
        private readonly object transactionLock = new object();
        private CommunicationStatus status;
        private ConnectionType connectionType;
        private bool isReadOnly;
        private int slotNumber;

        /// <summary>
        /// True when the client runs embedded in the rack's front panel. Process-wide.
        /// </summary>
        public static bool FrontPanel { get; set; }

        /// <summary>
        /// True when the front-panel application runs on a PC rather than on the panel. Process-wide.
        /// </summary>
        public static bool PCFrontPanel { get; set; }

        /// <summary>
        /// True when the panel PC connects directly to a remote rack. Process-wide.
        /// </summary>
        public static bool PanelPC { get; set; }

        /// <summary>
        /// True when a mouse is attached to the front panel, so that the screens need no touch
        /// gestures. Process-wide.
        /// </summary>
        public static bool ExternalMouse { get; set; }

        /// <summary>
        /// The state of the link to this device.
        /// </summary>
        public CommunicationStatus Status
        {
            get { return status; }
            set { Set(ref status, value); }
        }

        public ConnectionType ConnectionType
        {
            get { return connectionType; }
            set { Set(ref connectionType, value); }
        }

        /// <summary>
        /// True when the client may read the device but not change it.
        /// </summary>
        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set { Set(ref isReadOnly, value); }
        }

        /// <summary>
        /// The slot of the module the client is plugged into (or stands for).
        /// </summary>
        public int SlotNumber
        {
            get { return slotNumber; }
            set { Set(ref slotNumber, value); }
        }

        /// <summary>
        /// The connection the requests go through; null while the device is not reachable.
        /// </summary>
        [IgnoreDataMember]
        public DeviceConnection Service { get; set; }

        /// <summary>
        /// The passwords of this device.
        /// </summary>
        [IgnoreDataMember]
        public SecurityManager SecurityManager { get; set; }

        /// <summary>
        /// Reads a resource of the device: for Data the current values, otherwise the records the
        /// module in the slot answers to the request's arguments.
        /// </summary>
        public List<Record> Get(Resource resource, int slot, List<Record> arguments)
        {
            lock (transactionLock)
            {
                return Connection().Send(resource, slot, arguments ?? new List<Record>());
            }
        }

        public List<Record> Get(Resource resource)
        {
            return Get(resource, SlotNumber, null);
        }

        public Stream GetStream(Resource resource)
        {
            return Get(resource).ToStream();
        }

        /// <summary>
        /// Sends a request without records to this device's own slot; throws when it fails.
        /// </summary>
        public void Set(Resource resource)
        {
            SetStream(resource, new List<Record>().ToStream(), SlotNumber).Wait();
        }

        /// <summary>
        /// Sends the records of the stream to the module in the slot. The request runs on the
        /// caller's thread; the task returned has ended, faulted when the request failed.
        /// </summary>
        public Task SetStream(Resource resource, Stream records, int slot)
        {
            var completion = new TaskCompletionSource<List<Record>>();
            try
            {
                lock (transactionLock)
                {
                    completion.SetResult(Connection().Send(resource, slot, records.ToObjects<Record>()));
                }
            }
            catch (Exception ex)
            {
                completion.SetException(ex);
            }
            return completion.Task;
        }

        /// <summary>
        /// Holds the device for the caller's thread until the result is disposed: the requests of
        /// other threads wait until then.
        /// </summary>
        public IDisposable TransactionStart()
        {
            Monitor.Enter(transactionLock);
            return new Transaction(transactionLock);
        }

        private DeviceConnection Connection()
        {
            var connection = Service;
            if (connection == null)
            {
                throw new InvalidOperationException("The device is not connected");
            }
            return connection;
        }

        /// <summary>
        /// Ends a transaction once.
        /// </summary>
        private class Transaction : IDisposable
        {
            private object heldLock;

            public Transaction(object heldLock)
            {
                this.heldLock = heldLock;
            }

            public void Dispose()
            {
                var released = Interlocked.Exchange(ref heldLock, null);
                if (released != null)
                {
                    Monitor.Exit(released);
                }
            }
        }
    }
}
