// Stand-in for NDde (DDE with external browser programs). DDE is a Windows-only message protocol, so
// no other program can open a conversation here: a server registers and unregisters, Advise finds no
// advise loop to serve, and its callbacks are never reached from outside. Only the members that the
// callers (WinAssistServer, SensoronePage) use are here.
using System;
using System.ComponentModel;
using System.Threading;

namespace NDde
{
    /// <summary>
    /// The clipboard formats of DDE data that the callers check; text is CF_TEXT, as on Windows.
    /// </summary>
    public enum ClipboardFormat
    {
        CF_TEXT = 1
    }

    /// <summary>
    /// The thread context of DDE callbacks. Without a DDE message loop, calls run on the calling thread.
    /// </summary>
    public class DdeContext : ISynchronizeInvoke
    {
        public bool InvokeRequired
        {
            get { return false; }
        }

        public object Invoke(Delegate method, object[] args)
        {
            return method.DynamicInvoke(args);
        }

        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            return new DoneResult(Invoke(method, args));
        }

        public object EndInvoke(IAsyncResult result)
        {
            return ((DoneResult)result).Value;
        }

        private class DoneResult : IAsyncResult
        {
            public DoneResult(object value) { Value = value; }
            public object Value { get; private set; }
            public object AsyncState { get { return null; } }
            public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }
}

namespace NDde.Server
{
    /// <summary>
    /// A conversation between a client and a server on one topic.
    /// </summary>
    public class DdeConversation
    {
        public DdeConversation(string service, string topic, IntPtr handle)
        {
            Service = service;
            Topic = topic;
            Handle = handle;
        }

        public string Service { get; private set; }
        public string Topic { get; private set; }
        public IntPtr Handle { get; private set; }
    }

    /// <summary>
    /// A DDE server for one service name.
    /// </summary>
    public abstract class DdeServer
    {
        private readonly DdeContext _context = new DdeContext();
        private readonly string _service;
        private bool _registered;

        protected DdeServer(string service)
        {
            _service = service;
        }

        public DdeContext Context
        {
            get { return _context; }
        }

        public virtual void Register()
        {
            _registered = true;
        }

        public virtual void Unregister()
        {
            _registered = false;
        }

        /// <summary>
        /// Tells the clients in an advise loop on topic and item ("*" for all) that new data is ready.
        /// No client can open a conversation here, so there is no loop to tell.
        /// </summary>
        public void Advise(string topicName, string itemName)
        {
            if (!_registered) throw new InvalidOperationException("The server is not registered.");
        }

        protected virtual void OnDisconnect(DdeConversation conversation) { }

        protected virtual bool OnStartAdvise(DdeConversation conversation, string item, int format)
        {
            return false;
        }

        protected virtual ExecuteResult OnExecute(DdeConversation conversation, string command)
        {
            return ExecuteResult.NotProcessed;
        }

        protected virtual PokeResult OnPoke(DdeConversation conversation, string item, byte[] data, int format)
        {
            return PokeResult.NotProcessed;
        }

        protected virtual RequestResult OnRequest(DdeConversation conversation, string item, int format)
        {
            return RequestResult.NotProcessed;
        }

        public struct ExecuteResult
        {
            public static readonly ExecuteResult Processed = new ExecuteResult(true);
            public static readonly ExecuteResult NotProcessed = new ExecuteResult(false);
            private readonly bool _processed;
            private ExecuteResult(bool processed) { _processed = processed; }
        }

        public struct PokeResult
        {
            public static readonly PokeResult Processed = new PokeResult(true);
            public static readonly PokeResult NotProcessed = new PokeResult(false);
            private readonly bool _processed;
            private PokeResult(bool processed) { _processed = processed; }
        }

        public struct RequestResult
        {
            public static readonly RequestResult NotProcessed = new RequestResult();
            private readonly byte[] _data;
            public RequestResult(byte[] data) { _data = data; }
        }
    }
}

namespace NDde.Client
{
    /// <summary>
    /// The client side of a conversation. SensoronePage names this namespace but calls none of its
    /// members.
    /// </summary>
    public class DdeClient
    {
    }
}
