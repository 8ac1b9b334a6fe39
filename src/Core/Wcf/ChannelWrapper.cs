using System;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.Threading.Tasks;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Wcf
{
    /// <summary>
    /// Holds one channel of contract T to the server program. Get hands out the open channel,
    /// making it when there is none and making a new one when the old one faulted; on each pass of
    /// the poller the wrapper checks the channel (IsAlive, when T derives from IService) and
    /// reconnects when the server went away. A duplex factory's channels are all made with the
    /// same callback object, the events object given here.
    /// </summary>
    public class ChannelWrapper<T> : IFactory<T>, IChannelWrapper, IDisposable where T : class
    {
        /// <summary>
        /// Mono's duplex channel hands each reply to the call that waited longest, whatever request
        /// it answers: there, the calls on one channel are made one at a time. Its channel also
        /// waits for the server's answer to the opening with no time limit, while its listener can
        /// lose a connection it accepted: there, an opening is given up after the binding's time.
        /// </summary>
        private static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

        private readonly object locker = new object();
        private readonly object calls = new object();
        private readonly object events;
        private readonly EndpointAddress configured;
        private string name;
        private ChannelFactory<T> factory;
        private volatile T channel;
        private bool? reachable;
        private volatile bool closed;

        public ChannelWrapper(ChannelFactory<T> factory, object events, IPoller poller)
        {
            if (factory == null) throw new ArgumentNullException("factory");
            if (factory is DuplexChannelFactory<T> && events == null)
            {
                throw new ArgumentException("A duplex channel needs its callback object.", "events");
            }
            this.factory = factory;
            this.events = events;
            configured = factory.Endpoint.Address;
            name = typeof(T).Name + " (" + factory.Endpoint.Address + ")";
            poller.Loop(Check);
        }

        /// <summary>
        /// Raised with the new channel each time one is opened, first time and after a reconnect,
        /// so that a user can subscribe again to the server's callbacks.
        /// </summary>
        public event Action<T> Connected;

        public bool IsConnected
        {
            get
            {
                var current = channel as ICommunicationObject;
                return current != null && current.State == CommunicationState.Opened;
            }
        }

        /// <summary>
        /// The open channel. Throws a CommunicationException or TimeoutException (under Mono also a
        /// SocketException) when the server cannot be reached, and InvalidOperationException
        /// after Close.
        /// </summary>
        public T Get()
        {
            var current = channel;
            if (current != null && ((ICommunicationObject)current).State == CommunicationState.Opened)
            {
                return InTurn(current);
            }
            lock (locker)
            {
                if (closed) throw new InvalidOperationException(name + " is closed.");
                return InTurn(IsConnected ? channel : Connect());
            }
        }

        private T InTurn(T current)
        {
            return OnMono ? (T)new CallsInTurn(current, calls).GetTransparentProxy() : current;
        }

        public void Close()
        {
            lock (locker)
            {
                closed = true;
                Shut(channel as ICommunicationObject);
                Shut(factory);
                channel = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        public void PointAt(string host)
        {
            lock (locker)
            {
                if (closed) return;
                // Renew drops the old factory with its channel at once; a close would wait for the
                // server's answer.
                channel = null;
                factory.Endpoint.Address = host == null ? configured : new EndpointAddress(new UriBuilder(configured.Uri) { Host = host }.Uri);
                Renew();
                name = typeof(T).Name + " (" + factory.Endpoint.Address + ")";
                reachable = null;
            }
            Check();
        }

        /// <summary>
        /// One pass of the poller: checks the open channel, or connects when there is none.
        /// </summary>
        private void Check()
        {
            if (closed) return;
            var current = channel;
            try
            {
                if (current != null && ((ICommunicationObject)current).State == CommunicationState.Opened)
                {
                    Probe(current);
                }
                else
                {
                    lock (locker)
                    {
                        if (closed) return;
                        current = IsConnected ? channel : Connect();
                    }
                }
                Report(true, null);
            }
            catch (Exception ex) when (IsConnectionFailure(ex) || closed)
            {
                if (closed) return;
                lock (locker)
                {
                    if (ReferenceEquals(channel, current))
                    {
                        Shut(current as ICommunicationObject);
                        channel = null;
                    }
                }
                Report(false, ex.Message);
            }
        }

        /// <summary>
        /// Makes, opens and checks a new channel; called under the lock.
        /// </summary>
        private T Connect()
        {
            Shut(channel as ICommunicationObject);
            channel = null;
            if (factory.State == CommunicationState.Faulted || factory.State == CommunicationState.Closed)
            {
                Renew();
            }
            T created;
            try
            {
                created = Open();
            }
            catch (ObjectDisposedException)
            {
                // Mono's factory breaks with the first channel that fails, while its state says
                // Opened: a new factory on the same endpoint serves instead.
                Renew();
                created = Open();
            }
            channel = created;
            Log.AtDebug(name + " opened");
            var connected = Connected;
            if (connected != null)
            {
                connected(created);
            }
            return created;
        }

        private T Open()
        {
            // A duplex channel gets an InstanceContext of its own: a faulted channel takes its
            // context down with it, but the callback object stays the same.
            var duplex = factory as DuplexChannelFactory<T>;
            var created = duplex != null ? duplex.CreateChannel(new InstanceContext(events)) : factory.CreateChannel();
            var communication = (ICommunicationObject)created;
            try
            {
                Open(communication, factory.Endpoint.Binding.OpenTimeout, name);
                Probe(created);
            }
            catch
            {
                communication.Abort();
                throw;
            }
            return created;
        }

        /// <summary>
        /// Opens a channel; under Mono, gives the opening up after the time given. The opening runs
        /// on a thread of its own, so that the time is the opening's and not also the wait for a
        /// thread of the pool, which the client's other work can keep busy for seconds.
        /// </summary>
        public static void Open(ICommunicationObject communication, TimeSpan timeout, string name)
        {
            if (!OnMono)
            {
                communication.Open();
                return;
            }
            var opening = Task.Factory.StartNew(communication.Open, System.Threading.CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
            try
            {
                if (!opening.Wait(timeout))
                {
                    communication.Abort();
                    throw new TimeoutException(name + " did not open within " + timeout + ".");
                }
            }
            catch (AggregateException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        private void Renew()
        {
            var endpoint = factory.Endpoint;
            factory.Abort();
            factory = factory is DuplexChannelFactory<T> ? new DuplexChannelFactory<T>(new InstanceContext(events), endpoint) : new ChannelFactory<T>(endpoint);
        }

        private void Probe(T current)
        {
            var service = current as IService;
            lock (calls)
            {
                if (service != null && !service.IsAlive())
                {
                    throw new CommunicationException("The server answered that it is not alive.");
                }
            }
        }

        /// <summary>
        /// Logs only the changes, so that a server that is away does not fill the log.
        /// </summary>
        private void Report(bool now, string reason)
        {
            if (reachable == now) return;
            reachable = now;
            if (now)
            {
                Log.AtInfo(name + " connected");
            }
            else
            {
                Log.AtError(name + " not reachable: " + reason);
            }
        }

        /// <summary>
        /// The failures of a server that is away or hangs. Mono's WCF lets a refused connection
        /// out as a bare SocketException.
        /// </summary>
        public static bool IsConnectionFailure(Exception ex)
        {
            return ex is CommunicationException || ex is TimeoutException || ex is SocketException || ex is IOException;
        }

        private static void Shut(ICommunicationObject communication)
        {
            if (communication == null) return;
            try
            {
                if (communication.State == CommunicationState.Opened)
                {
                    communication.Close(TimeSpan.FromSeconds(2));
                }
                else
                {
                    communication.Abort();
                }
            }
            catch (Exception ex) when (ex is CommunicationException || ex is TimeoutException)
            {
                communication.Abort();
            }
        }

        /// <summary>
        /// The channel, with each call made under the wrapper's lock of calls.
        /// </summary>
        private sealed class CallsInTurn : RealProxy
        {
            private readonly T channel;
            private readonly object calls;

            public CallsInTurn(T channel, object calls) : base(typeof(T))
            {
                this.channel = channel;
                this.calls = calls;
            }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                lock (calls)
                {
                    try
                    {
                        return new ReturnMessage(call.MethodBase.Invoke(channel, call.Args), null, 0, call.LogicalCallContext, call);
                    }
                    catch (TargetInvocationException ex)
                    {
                        return new ReturnMessage(ex.InnerException, call);
                    }
                }
            }
        }
    }
}
