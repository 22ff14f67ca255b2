// Replacement for the trimmed Google.Protobuf runtime that the hotfix messages are written against:
// a non-generic IMessage, MessageParser<T> built from a Func<T>, RepeatedField<T> with a public count
// field and ByteString with a public bytes field. The wire coding itself is done by the NuGet package
// Google.Protobuf (extern alias gp).
extern alias gp;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Wire = gp::Google.Protobuf;

namespace Google.Protobuf
{
    /// <summary>
    /// Unlike Google.Protobuf's IMessage, which also has a Descriptor property, this interface has
    /// only the three members that reading, writing and sizing need.
    /// </summary>
    public interface IMessage
    {
        void MergeFrom(CodedInputStream input);
        void WriteTo(CodedOutputStream output);
        int CalculateSize();
    }

    /// <summary>
    /// Unlike the library's MessageParser, this one has no ParseFrom methods: it only makes an
    /// empty instance, which callers then fill from a CodedInputStream themselves.
    /// </summary>
    public class MessageParser<T>
    {
        private readonly Func<T> factory;

        public MessageParser(Func<T> factory)
        {
            this.factory = factory;
        }

        public T CreateTemplate()
        {
            return this.factory();
        }
    }

    public static class ProtoPreconditions
    {
        public static T CheckNotNull<T>(T value, string name) where T : class
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
            return value;
        }
    }

    public class ByteString
    {
        public static ByteString Empty { get; } = new ByteString(new byte[0]);

        public byte[] bytes;

        /// <summary>
        /// Keeps the caller's array itself, not a copy, so later writes to that array or to the
        /// public bytes field change this ByteString, unlike Google.Protobuf, whose ByteString has
        /// no public constructor and stays immutable.
        /// </summary>
        public ByteString(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public int Length => this.bytes.Length;

        public byte[] ToByteArray()
        {
            return (byte[])this.bytes.Clone();
        }
    }

    public sealed class CodedInputStream
    {
        private readonly Wire.CodedInputStream input;

        public CodedInputStream(byte[] buffer) : this(new Wire.CodedInputStream(buffer))
        {
        }

        public CodedInputStream(Stream stream) : this(new Wire.CodedInputStream(stream, true))
        {
        }

        private CodedInputStream(Wire.CodedInputStream input)
        {
            this.input = input;
        }

        public uint LastTag { get; private set; }

        public bool IsAtEnd => this.input.IsAtEnd;

        public uint ReadTag() => this.LastTag = this.input.ReadTag();
        public void SkipLastField() => this.input.SkipLastField();
        public int ReadInt32() => this.input.ReadInt32();
        public long ReadInt64() => this.input.ReadInt64();
        public string ReadString() => this.input.ReadString();
        public bool ReadBool() => this.input.ReadBool();
        public float ReadFloat() => this.input.ReadFloat();
        public ByteString ReadBytes() => new ByteString(this.input.ReadBytes().ToByteArray());

        /// <summary>Reads a length-delimited embedded message into the instance the caller made.</summary>
        public void ReadMessage(IMessage builder)
        {
            // Where the library reads the embedded message from the same stream under a pushed
            // length limit and a recursion limit, this copies the delimited bytes into a fresh
            // stream and checks no nesting depth.
            builder.MergeFrom(this.ReadLengthDelimited());
        }

        internal CodedInputStream ReadLengthDelimited()
        {
            return new CodedInputStream(this.input.ReadBytes().ToByteArray());
        }
    }

    public sealed class CodedOutputStream : IDisposable
    {
        private readonly Wire.CodedOutputStream output;

        public CodedOutputStream(Stream stream)
        {
            this.output = new Wire.CodedOutputStream(stream, true);
        }

        public CodedOutputStream(byte[] buffer)
        {
            this.output = new Wire.CodedOutputStream(buffer);
        }

        public static int ComputeInt32Size(int value) => Wire.CodedOutputStream.ComputeInt32Size(value);
        public static int ComputeInt64Size(long value) => Wire.CodedOutputStream.ComputeInt64Size(value);
        public static int ComputeStringSize(string value) => Wire.CodedOutputStream.ComputeStringSize(value);
        public static int ComputeBytesSize(ByteString value) => ComputeLengthSize(value.Length) + value.Length;
        public static int ComputeLengthSize(int length) => Wire.CodedOutputStream.ComputeLengthSize(length);

        public static int ComputeMessageSize(IMessage value)
        {
            int size = value.CalculateSize();
            return ComputeLengthSize(size) + size;
        }

        public void WriteRawTag(byte b1) => this.output.WriteRawTag(b1);
        public void WriteRawTag(byte b1, byte b2) => this.output.WriteRawTag(b1, b2);
        public void WriteTag(uint tag) => this.output.WriteTag(tag);
        public void WriteLength(int length) => this.output.WriteLength(length);
        public void WriteInt32(int value) => this.output.WriteInt32(value);
        public void WriteInt64(long value) => this.output.WriteInt64(value);
        public void WriteString(string value) => this.output.WriteString(value);
        public void WriteBool(bool value) => this.output.WriteBool(value);
        public void WriteFloat(float value) => this.output.WriteFloat(value);
        public void WriteBytes(ByteString value) => this.output.WriteBytes(Wire.ByteString.CopyFrom(value.bytes));

        public void WriteMessage(IMessage value)
        {
            this.output.WriteLength(value.CalculateSize());
            value.WriteTo(this);
        }

        public void Flush() => this.output.Flush();

        public void Dispose() => this.output.Dispose();
    }

    public sealed class FieldCodec<T>
    {
        internal FieldCodec(uint tag, bool packable, Func<CodedInputStream, T> read, Action<CodedOutputStream, T> write, Func<T, int> size)
        {
            this.Tag = tag;
            this.Packable = packable;
            this.Read = read;
            this.Write = write;
            this.ValueSize = size;
        }

        internal uint Tag { get; }
        internal bool Packable { get; }
        internal Func<CodedInputStream, T> Read { get; }
        internal Action<CodedOutputStream, T> Write { get; }
        internal Func<T, int> ValueSize { get; }

        /// <summary>A packable field is written packed when its tag says length-delimited (wire type 2).</summary>
        internal bool Packed => this.Packable && (this.Tag & 7) == 2;
    }

    /// <summary>
    /// Only int32, int64 and message codecs exist here, while the library's FieldCodec also has
    /// string, bool, enum, float, bytes and other kinds.
    /// </summary>
    public static class FieldCodec
    {
        public static FieldCodec<int> ForInt32(uint tag)
        {
            return new FieldCodec<int>(tag, true, i => i.ReadInt32(), (o, v) => o.WriteInt32(v), CodedOutputStream.ComputeInt32Size);
        }

        public static FieldCodec<long> ForInt64(uint tag)
        {
            return new FieldCodec<long>(tag, true, i => i.ReadInt64(), (o, v) => o.WriteInt64(v), CodedOutputStream.ComputeInt64Size);
        }

        public static FieldCodec<T> ForMessage<T>(uint tag, MessageParser<T> parser) where T : IMessage
        {
            return new FieldCodec<T>(tag, false,
                i =>
                {
                    T message = parser.CreateTemplate();
                    i.ReadMessage(message);
                    return message;
                },
                (o, v) => o.WriteMessage(v), v => CodedOutputStream.ComputeMessageSize(v));
        }
    }
}

namespace Google.Protobuf.Collections
{
    /// <summary>
    /// Unlike Google.Protobuf's RepeatedField, which throws ArgumentNullException on a null
    /// element, this Collection&lt;T&gt; accepts null.
    /// </summary>
    public sealed class RepeatedField<T> : Collection<T>
    {
        /// <summary>The number of elements, kept equal to Count.</summary>
        public int count;

        public void Add(IEnumerable<T> values) => this.AddRange(values);

        public void AddRange(IEnumerable<T> values)
        {
            foreach (T value in values)
            {
                this.Add(value);
            }
        }

        /// <summary>Reads one element, or a packed run of them, whatever the field was written as.</summary>
        public void AddEntriesFrom(CodedInputStream input, FieldCodec<T> codec)
        {
            if (codec.Packable && (input.LastTag & 7) == 2)
            {
                CodedInputStream packed = input.ReadLengthDelimited();
                while (!packed.IsAtEnd)
                {
                    this.Add(codec.Read(packed));
                }
                return;
            }
            this.Add(codec.Read(input));
        }

        public void WriteTo(CodedOutputStream output, FieldCodec<T> codec)
        {
            if (this.Count == 0)
            {
                return;
            }
            if (codec.Packed)
            {
                output.WriteTag(codec.Tag);
                output.WriteLength(this.DataSize(codec));
                foreach (T value in this)
                {
                    codec.Write(output, value);
                }
                return;
            }
            foreach (T value in this)
            {
                output.WriteTag(codec.Tag);
                codec.Write(output, value);
            }
        }

        public int CalculateSize(FieldCodec<T> codec)
        {
            if (this.Count == 0)
            {
                return 0;
            }
            int tagSize = CodedOutputStream.ComputeInt32Size((int)codec.Tag);
            int dataSize = this.DataSize(codec);
            if (codec.Packed)
            {
                return tagSize + CodedOutputStream.ComputeLengthSize(dataSize) + dataSize;
            }
            return tagSize * this.Count + dataSize;
        }

        private int DataSize(FieldCodec<T> codec)
        {
            int size = 0;
            foreach (T value in this)
            {
                size += codec.ValueSize(value);
            }
            return size;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            this.count = this.Count;
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.count = this.Count;
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.count = 0;
        }
    }
}
