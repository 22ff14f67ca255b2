/*
 * Opens TCP sessions and carries framed protobuf packets between a background reader thread and
 * the frame loop. Each Session starts its own thread, which reads packets of a 4-byte length
 * (opcode plus body), a 2-byte opcode and the body, and queues them. NetworkComponent.Update calls
 * Dispatch on each session every frame, and Dispatch hands each queued packet to the session's
 * HotfixMessageComponent. Send serializes through NetworkComponent.Instance, so that component's
 * Awake must run before any Send. A failed read or write only sets a flag; the next Dispatch
 * disposes the session, which closes the socket and calls the hotfix's DisposeCallback.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;

namespace ETModel
{
    public struct MessageInfo
    {
        public MessageInfo(ushort opcode, object message)
        {
            this.Opcode = opcode;
            this.Message = message;
        }

        public ushort Opcode { get; }
        public object Message { get; }
    }

    /// <summary>Protobuf packing of the hotfix's messages.</summary>
    public class MessagePacker
    {
        public void SerializeTo(object message, MemoryStream stream)
        {
            using (CodedOutputStream output = new CodedOutputStream(stream))
            {
                ((IMessage)message).WriteTo(output);
                // Flush pushes any buffered bytes into the stream before the caller reads its
                // length.
                output.Flush();
            }
        }

        /// <summary>Fills the instance from the rest of the stream and returns it.</summary>
        public object DeserializeFrom(object instance, MemoryStream stream)
        {
            ((IMessage)instance).MergeFrom(new CodedInputStream(stream));
            // MergeFrom reads from the stream's current position to its end into the given
            // instance, and that same object is returned.
            return instance;
        }
    }

    /// <summary>Opens TCP sessions and hands what they receive to their owners, once a frame.</summary>
    public class NetworkComponent : Component
    {
        public static NetworkComponent Instance { get; private set; }

        private readonly List<Session> sessions = new List<Session>();

        public MessagePacker MessagePacker { get; } = new MessagePacker();

        public override void Awake()
        {
            Instance = this;
        }

        /// <summary>Connects to "host:port"; throws when the server cannot be reached.</summary>
        public Session ConnectSession(string address)
        {
            int colon = address.LastIndexOf(':');
            TcpClient client = new TcpClient { NoDelay = true };
            // The caller's thread blocks for up to 3000 ms; a timeout or an unconnected result
            // becomes a TimedOut SocketException, while a refused connect surfaces as the
            // exception Wait rethrows.
            if (!client.ConnectAsync(address.Substring(0, colon), int.Parse(address.Substring(colon + 1))).Wait(3000) || !client.Connected)
            {
                client.Dispose();
                throw new SocketException((int)SocketError.TimedOut);
            }
            Session session = new Session(client) { Parent = Game.Scene };
            this.sessions.Add(session);
            return session;
        }

        public override void Update()
        {
            // The loop runs over a snapshot, so sessions can be removed from the list while it
            // runs.
            foreach (Session session in this.sessions.ToArray())
            {
                session.Dispatch();
                // A session is removed only after its last Dispatch, so packets that arrived
                // before it closed are still delivered.
                if (session.IsDisposed)
                {
                    this.sessions.Remove(session);
                }
            }
        }
    }

    /// <summary>
    /// One TCP connection. Each packet is a 4-byte length (of what follows), a 2-byte opcode and the
    /// protobuf body, all little-endian.
    /// </summary>
    public class Session : Entity
    {
        private readonly TcpClient client;
        private readonly NetworkStream stream;
        /// <summary>
        /// The receive thread is the only producer and the frame loop the only consumer.
        /// </summary>
        private readonly ConcurrentQueue<(ushort opcode, byte[] body)> received = new ConcurrentQueue<(ushort, byte[])>();
        /// <summary>
        /// The receive thread and Send set this flag, and the frame thread reads it.
        /// </summary>
        private volatile bool closed;

        public Session(TcpClient client)
        {
            this.client = client;
            this.stream = client.GetStream();
            // Reading starts as soon as the session is built; a background thread does not keep
            // the process alive.
            new Thread(this.Receive) { IsBackground = true, Name = "Session" }.Start();
        }

        public void Send(ushort opcode, IMessage message)
        {
            if (this.IsDisposed)
            {
                return;
            }
            using (MemoryStream body = new MemoryStream())
            {
                NetworkComponent.Instance.MessagePacker.SerializeTo(message, body);
                // A 10-byte body gives a 16-byte packet: length field 12, opcode in bytes 4 to 5,
                // body from byte 6.
                byte[] packet = new byte[6 + body.Length];
                BitConverter.TryWriteBytes(new Span<byte>(packet, 0, 4), (int)body.Length + 2);
                BitConverter.TryWriteBytes(new Span<byte>(packet, 4, 2), opcode);
                body.ToArray().CopyTo(packet, 6);
                try
                {
                    // The write blocks the calling thread; a failure only marks the session
                    // closed, and it is disposed at the next Dispatch.
                    this.stream.Write(packet, 0, packet.Length);
                }
                catch (Exception e)
                {
                    Log.Error($"session send failed: {e.Message}");
                    this.closed = true;
                }
            }
        }

        private void Receive()
        {
            try
            {
                byte[] header = new byte[6];
                while (true)
                {
                    this.ReadExactly(header);
                    // The length counts the opcode, so 12 gives a 10-byte body and 2 an empty one;
                    // a length below 2 throws and ends the reader.
                    byte[] body = new byte[BitConverter.ToInt32(header, 0) - 2];
                    this.ReadExactly(body);
                    this.received.Enqueue((BitConverter.ToUInt16(header, 4), body));
                }
            }
            catch (Exception)
            {
                // Any failure, including end of stream or the socket being closed by Dispose, ends
                // the thread and marks the session closed.
                this.closed = true;
            }
        }

        private void ReadExactly(byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = this.stream.Read(buffer, read, buffer.Length - read);
                // A read of zero bytes means the peer closed the connection.
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                read += n;
            }
        }

        /// <summary>Runs on the frame loop: hands each received packet on, then a closed session is disposed.</summary>
        internal void Dispatch()
        {
            // IsDisposed is checked on every pass, so a callback that disposes the session stops
            // delivery of the rest of the queue.
            while (!this.IsDisposed && this.received.TryDequeue(out (ushort opcode, byte[] body) packet))
            {
                this.Run(packet.opcode, packet.body);
            }
            if (this.closed)
            {
                this.Dispose();
            }
        }

        private void Run(ushort opcode, byte[] body)
        {
            // Without the component or its callback, the packet is dropped; the callback gets a
            // stream positioned at the start of the body.
            this.GetComponent<HotfixMessageComponent>()?.MessageCallback?.Invoke(this, opcode, new MemoryStream(body));
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            // The component is taken before base.Dispose, and its callback runs last, after the
            // socket is closed.
            HotfixMessageComponent hotfix = this.GetComponent<HotfixMessageComponent>();
            base.Dispose();
            this.closed = true;
            // Closing the client makes the reader's blocking Read fail, which ends its thread.
            this.client.Dispose();
            hotfix?.DisposeCallback?.Invoke(this);
        }
    }

    /// <summary>Added by the hotfix to a session: what the hotfix does with its packets and its end.</summary>
    public class HotfixMessageComponent : Component
    {
        public Action<Session, ushort, MemoryStream> MessageCallback;
        public Action<Session> DisposeCallback;
    }

    /// <summary>The model's own messages by opcode; every message here is the hotfix's, so none is bound.</summary>
    public class OpcodeTypeComponent : Component
    {
        private readonly DoubleMap<ushort, Type> opcodeTypes = new DoubleMap<ushort, Type>();

        public ushort GetOpcodeByResponse(Type type) => this.opcodeTypes.GetKeyByValue(type);
    }

    public class MessageProxy
    {
        public MessageProxy(Type type, Action<Session, object> action)
        {
            this.Type = type;
            this.Action = action;
        }

        public Type Type { get; }
        public Action<Session, object> Action { get; }
    }

    public class MessageDispatherComponent : Component
    {
        /// <summary>
        /// One opcode can hold several handlers in registration order, and the same handler can be
        /// added more than once.
        /// </summary>
        private readonly Dictionary<ushort, List<MessageProxy>> handlers = new Dictionary<ushort, List<MessageProxy>>();

        public void RegisterHandler(ushort opcode, MessageProxy handler)
        {
            if (!this.handlers.TryGetValue(opcode, out List<MessageProxy> list))
            {
                this.handlers.Add(opcode, list = new List<MessageProxy>());
            }
            list.Add(handler);
        }
    }

    /// <summary>A model-side message that nothing binds to an opcode.</summary>
    public class Login_GetEmailCode_Response_1
    {
    }
}

namespace ETModel
{
    /// <summary>The error numbers the server answers with (the numbers of the hotfix's ErrorCode where both name one).</summary>
    public static class ErrorCode
    {
        public const int ERR_Success = 0;
        public const int ERR_AccountBanUser = 13;
        public const int ERR_TimeLe = 15;
        public const int ERR_RealNameAuth = 25;
        public const int ERR_ItemAmountLack = 143;
    }
}
