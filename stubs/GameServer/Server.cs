// Plain stand-in for the game's login, list and game servers: a console program on 127.0.0.1 that reads
// each request with the Model's packer and the project's own message classes (bound to their opcodes by
// the project's MessageBindingManager) and answers it. The login and game server listen on the port
// given on the command line, the list server on the next port. Lines typed on its console are commands
// (see Commands.cs); what a phone or an operator would see is printed there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using ETHotfix;
using Google.Protobuf;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Server server = new Server(args.Length > 0 ? int.Parse(args[0]) : 10025);
            server.Start();
            Console.WriteLine($"listening on 127.0.0.1:{server.Port} (login, game) and :{server.Port + 1} (list)");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                lock (server.Sync)
                {
                    Console.WriteLine(server.Command(line));
                }
            }
        }
    }

    public partial class Server
    {
        public readonly object Sync = new object();
        private readonly ETHotfix.OpcodeTypeComponent opcodes = new ETHotfix.OpcodeTypeComponent();
        private readonly Dictionary<ushort, Type> requestTypes = new Dictionary<ushort, Type>();
        private readonly Dictionary<Type, Type> replyTypes = new Dictionary<Type, Type>();
        private readonly Dictionary<Type, Action<Connection, IMessage>> handlers = new Dictionary<Type, Action<Connection, IMessage>>();
        public readonly List<Connection> Connections = new List<Connection>();

        /// <summary>Binds each request to its opcode, and to the reply of the same name (Request read as Response, C2G as G2C).</summary>
        public Server(int port)
        {
            this.Port = port;
            this.opcodes.Awake();
            Dictionary<string, Type> responses = new Dictionary<string, Type>();
            foreach (Type type in typeof(ETHotfix.Opcode).Assembly.GetTypes().Where(t => typeof(IMessage).IsAssignableFrom(t)))
            {
                ushort request = this.opcodes.GetOpcodeByRequest(type);
                if (request != 0)
                {
                    this.requestTypes[request] = type;
                }
                else if (this.opcodes.GetOpcodeByResponse(type) != 0)
                {
                    responses[Stem(type.Name)] = type;
                }
            }
            foreach (Type request in this.requestTypes.Values)
            {
                string stem = Stem(request.Name).Replace("C2G_", "G2C_").Replace("Request", "Response");
                if (responses.TryGetValue(stem, out Type reply))
                {
                    this.replyTypes[request] = reply;
                }
            }
            this.RegisterHandlers();
        }

        public int Port { get; }

        private static string Stem(string name) => Regex.Replace(name, @"_?\d+$", "");

        private void On<T>(Action<Connection, T> handler) where T : IMessage => this.handlers[typeof(T)] = (c, m) => handler(c, (T)m);

        public void Start()
        {
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(1000);
                    lock (this.Sync)
                    {
                        this.Tick();
                    }
                }
            }) { IsBackground = true }.Start();
            foreach (int port in new[] { this.Port, this.Port + 1 })
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                bool isList = port != this.Port;
                new Thread(() =>
                {
                    while (true)
                    {
                        Connection connection = new Connection(this, listener.AcceptTcpClient(), isList);
                        lock (this.Sync)
                        {
                            this.Connections.Add(connection);
                        }
                        new Thread(connection.Receive) { IsBackground = true }.Start();
                    }
                }) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Handles one request: by its own handler, or else by the general rule: the server does nothing for it,
        /// so its reply says so (ERROR_UNKNOWN).
        /// </summary>
        internal void Handle(Connection connection, ushort opcode, byte[] body)
        {
            if (!this.requestTypes.TryGetValue(opcode, out Type type))
            {
                Console.WriteLine($"unknown opcode {opcode}");
                return;
            }
            IMessage request = (IMessage)Activator.CreateInstance(type);
            request.MergeFrom(new CodedInputStream(body));
            lock (this.Sync)
            {
                if (this.handlers.TryGetValue(type, out Action<Connection, IMessage> handler))
                {
                    handler(connection, request);
                }
                else if (this.replyTypes.TryGetValue(type, out Type replyType))
                {
                    IMessage reply = Reply(request, replyType);
                    replyType.GetProperty("Error")?.SetValue(reply, (int)ErrorCode.ERROR_UNKNOWN);
                    Console.WriteLine($"{type.Name} is not carried out here: answered {ErrorCode.ERROR_UNKNOWN}");
                    connection.Send(reply);
                }
            }
        }

        /// <summary>
        /// The reply bound to the request, with the fields that share a name copied over, an empty status for each
        /// one it doesn't carry, and no error.
        /// </summary>
        public static IMessage Reply(IMessage request, Type replyType)
        {
            IMessage reply = (IMessage)Activator.CreateInstance(replyType);
            foreach (PropertyInfo to in replyType.GetProperties().Where(p => p.CanWrite && p.Name != "Error"))
            {
                PropertyInfo from = request.GetType().GetProperty(to.Name);
                if (from != null && from.PropertyType == to.PropertyType)
                {
                    to.SetValue(reply, from.GetValue(request));
                }
                else if (typeof(IMessage).IsAssignableFrom(to.PropertyType) && to.GetValue(reply) == null)
                {
                    // A status the request doesn't carry is answered empty.
                    to.SetValue(reply, Activator.CreateInstance(to.PropertyType));
                }
            }
            return reply;
        }

        public T ReplyTo<T>(IMessage request) where T : IMessage => (T)Reply(request, typeof(T));

        internal ushort OpcodeOf(Type type) => this.opcodes.GetOpcodeByResponse(type);
    }

    /// <summary>One client connection, framed as the Model frames it: length, opcode, body.</summary>
    public class Connection
    {
        private static readonly ETModel.MessagePacker Packer = new ETModel.MessagePacker();
        private readonly Server server;
        private readonly TcpClient client;
        private readonly NetworkStream stream;

        public Connection(Server server, TcpClient client, bool isList)
        {
            this.server = server;
            this.client = client;
            // Each message goes out at once, as the client's session sends its own: a message that
            // follows another (an item's properties after the item) is not held back for an ACK.
            this.client.NoDelay = true;
            this.stream = client.GetStream();
            this.IsList = isList;
        }

        public bool IsList { get; }
        public Account Account;
        public Role Role;
        public bool Closed { get; private set; }

        public void Send(IMessage message)
        {
            ushort opcode = this.server.OpcodeOf(message.GetType());
            if (opcode == 0 || this.Closed)
            {
                return;
            }
            MemoryStream body = new MemoryStream();
            Packer.SerializeTo(message, body);
            byte[] packet = new byte[6 + body.Length];
            BitConverter.TryWriteBytes(new Span<byte>(packet, 0, 4), (int)body.Length + 2);
            BitConverter.TryWriteBytes(new Span<byte>(packet, 4, 2), opcode);
            body.ToArray().CopyTo(packet, 6);
            try
            {
                this.stream.Write(packet, 0, packet.Length);
            }
            catch (IOException)
            {
                this.Close();
            }
        }

        public void Close()
        {
            this.Closed = true;
            this.client.Dispose();
        }

        internal void Receive()
        {
            try
            {
                byte[] header = new byte[6];
                while (true)
                {
                    this.ReadExactly(header);
                    byte[] body = new byte[BitConverter.ToInt32(header, 0) - 2];
                    this.ReadExactly(body);
                    this.server.Handle(this, BitConverter.ToUInt16(header, 4), body);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is EndOfStreamException)
            {
            }
            lock (this.server.Sync)
            {
                this.Closed = true;
                this.server.Connections.Remove(this);
                this.server.Left(this);
            }
        }

        private void ReadExactly(byte[] buffer)
        {
            for (int read = 0; read < buffer.Length;)
            {
                int n = this.stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                read += n;
            }
        }
    }
}
