// Replacement of the SnmpSharpNet library (no package registry here serves it), written from the
// business logic's calls alone: SNMP v1/v2c Get and GetBulk messages, BER-encoded, over UDP port 161.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SnmpSharpNet
{
    /// <summary>
    /// Only versions 1 and 2c are defined in this stub; SnmpSharpNet's SnmpVersion also has Ver3.
    /// </summary>
    public enum SnmpVersion { Ver1 = 0, Ver2 = 1 }

    /// <summary>A decoded SNMP value: its BER tag and raw content.</summary>
    public class AsnType : ICloneable
    {
        protected byte tag;
        protected byte[] data = new byte[0];

        internal AsnType() { }
        internal AsnType(byte tag, byte[] data) { this.tag = tag; this.data = data; }

        internal virtual byte[] Encode() { return Ber.Tlv(tag, data); }

        public virtual object Clone() { return MemberwiseClone(); }

        public override string ToString()
        {
            switch (tag)
            {
                case 0x02: return Ber.ToInteger(data).ToString();
                case 0x41: case 0x42: case 0x43: case 0x46: return Ber.ToUnsigned(data).ToString();
                case 0x05: return "Null";
                case 0x80: return "SNMP No-Such-Object";
                case 0x81: return "SNMP No-Such-Instance";
                case 0x82: return "SNMP End-of-MIB-View";
                default: return BitConverter.ToString(data).Replace('-', ' ');
            }
        }

        internal static AsnType Decode(byte tag, byte[] data)
        {
            switch (tag)
            {
                case 0x04: return new OctetString(data);
                case 0x06: return new Oid(Ber.ToOid(data));
                case 0x40: return new IpAddress(new IPAddress(data));
                default: return new AsnType(tag, data);
            }
        }
    }

    public class OctetString : AsnType
    {
        public OctetString(string value) : this(Encoding.UTF8.GetBytes(value)) { }
        internal OctetString(byte[] value) : base(0x04, value) { }

        /// <summary>Text when every byte is printable, else the bytes in hex.</summary>
        public override string ToString()
        {
            if (data.Any(b => b < 0x20 && b != '\t' && b != '\r' && b != '\n' || b == 0x7F))
                return base.ToString();
            return Encoding.UTF8.GetString(data);
        }
    }

    public class IpAddress : AsnType
    {
        private readonly IPAddress address;

        public IpAddress(string host)
        {
            tag = 0x40;
            if (!IPAddress.TryParse(host, out address))
            {
                try { address = Dns.GetHostAddresses(host).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork); }
                catch (SocketException) { }
            }
            if (address != null) data = address.GetAddressBytes();
        }

        internal IpAddress(IPAddress address) : base(0x40, address.GetAddressBytes()) { this.address = address; }

        public bool Valid { get { return address != null; } }

        public static explicit operator IPAddress(IpAddress ip) { return ip.address; }

        public override string ToString() { return Valid ? address.ToString() : ""; }
    }

    public class Oid : AsnType
    {
        private List<uint> ids;

        public Oid(string dotted) : this(dotted.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries).Select(uint.Parse)) { }

        internal Oid(IEnumerable<uint> ids) { tag = 0x06; this.ids = ids.ToList(); }

        public void Add(int id) { ids.Add((uint)id); }

        public override object Clone() { return new Oid(ids); }

        internal override byte[] Encode() { return Ber.Tlv(0x06, Ber.FromOid(ids)); }

        /// <summary>True when leaf starts with this OID (the walks begin at the root itself).</summary>
        public bool IsRootOf(Oid leaf)
        {
            return leaf.ids.Count >= ids.Count && ids.SequenceEqual(leaf.ids.Take(ids.Count));
        }

        /// <summary>The identifiers of leaf that follow root.</summary>
        public static uint[] GetChildIdentifiers(Oid root, Oid leaf)
        {
            return root.IsRootOf(leaf) ? leaf.ids.Skip(root.ids.Count).ToArray() : null;
        }

        public override string ToString() { return string.Join(".", ids); }
    }

    public class AgentParameters
    {
        public AgentParameters(SnmpVersion version, OctetString community) { Version = version; Community = community; }
        internal SnmpVersion Version { get; private set; }
        internal OctetString Community { get; private set; }
    }

    public class Vb
    {
        internal Vb(Oid oid, AsnType value) { Oid = oid; Value = value; }
        public Oid Oid { get; private set; }
        public AsnType Value { get; private set; }
    }

    public class VbCollection : IEnumerable<Vb>
    {
        private readonly List<Vb> list = new List<Vb>();
        public void Add(Oid oid) { list.Add(new Vb(oid, new AsnType(0x05, new byte[0]))); }
        internal void Add(Vb vb) { list.Add(vb); }
        public void Clear() { list.Clear(); }
        public IEnumerator<Vb> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class Pdu
    {
        private static readonly Random random = new Random();

        internal Pdu(byte type) { Type = type; VbList = new VbCollection(); }

        public static Pdu GetBulkPdu() { return new Pdu(0xA5); }

        internal byte Type { get; private set; }
        public VbCollection VbList { get; private set; }
        public int NonRepeaters { get; set; }
        public int MaxRepetitions { get; set; }
        internal int RequestId { get; set; }
        internal int ErrorStatus { get; set; }

        /// <summary>The whole message: version, community and this PDU under a fresh request id.</summary>
        internal byte[] Encode(AgentParameters param)
        {
            lock (random) RequestId = random.Next(1, int.MaxValue);
            bool bulk = Type == 0xA5;
            var vbs = VbList.Select(v => Ber.Tlv(0x30, Ber.Concat(v.Oid.Encode(), v.Value.Encode())));
            byte[] pdu = Ber.Tlv(Type, Ber.Concat(Ber.Integer(RequestId), Ber.Integer(bulk ? NonRepeaters : 0),
                Ber.Integer(bulk ? MaxRepetitions : 0), Ber.Tlv(0x30, Ber.Concat(vbs.ToArray()))));
            return Ber.Tlv(0x30, Ber.Concat(Ber.Integer((int)param.Version), param.Community.Encode(), pdu));
        }

        internal static Pdu Decode(byte[] message)
        {
            var reader = new Ber(message).Enter(0x30);
            reader.Read(); // version
            reader.Read(); // community
            byte type;
            var pduReader = reader.Enter(out type);
            Pdu pdu = new Pdu(type);
            pdu.RequestId = (int)Ber.ToInteger(pduReader.Read());
            pdu.ErrorStatus = (int)Ber.ToInteger(pduReader.Read());
            pduReader.Read(); // error index
            var list = pduReader.Enter(0x30);
            while (!list.AtEnd)
            {
                var vb = list.Enter(0x30);
                Oid oid = new Oid(Ber.ToOid(vb.Read()));
                byte tag;
                byte[] value = vb.Read(out tag);
                pdu.VbList.Add(new Vb(oid, AsnType.Decode(tag, value)));
            }
            return pdu;
        }
    }

    public class SnmpPacket
    {
        internal SnmpPacket(Pdu pdu) { Pdu = pdu; }
        public Pdu Pdu { get; private set; }
    }

    public class UdpTarget
    {
        private readonly IPAddress address;
        public UdpTarget(IPAddress address) { this.address = address; }

        /// <summary>Sends the PDU to port 161 and waits for the matching response; throws on timeout.</summary>
        public SnmpPacket Request(Pdu pdu, AgentParameters param)
        {
            using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                socket.ReceiveTimeout = 2000;
                socket.Connect(new IPEndPoint(address, 161));
                byte[] request = pdu.Encode(param);
                byte[] buffer = new byte[65535];
                for (int attempt = 0; ; attempt++)
                {
                    socket.Send(request);
                    try
                    {
                        while (true)
                        {
                            int length = socket.Receive(buffer);
                            Pdu response = Pdu.Decode(buffer.Take(length).ToArray());
                            if (response.RequestId == pdu.RequestId)
                                return new SnmpPacket(response);
                        }
                    }
                    catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut && attempt == 0) { }
                }
            }
        }

        /// <summary>
        /// Does nothing in this stub, because Request opens and disposes its own socket on each
        /// call; SnmpSharpNet's UdpTarget.Close releases the socket the target holds.
        /// </summary>
        public void Close() { }
    }

    public class SimpleSnmp
    {
        private readonly string host;
        private readonly string community;

        public SimpleSnmp(string host, string community) { this.host = host; this.community = community; }

        /// <summary>One Get request for the OIDs; null when the agent does not answer or reports an error.</summary>
        public Dictionary<Oid, AsnType> Get(SnmpVersion version, string[] oids)
        {
            try
            {
                IpAddress ip = new IpAddress(host);
                Pdu pdu = new Pdu(0xA0);
                foreach (string oid in oids)
                    pdu.VbList.Add(new Oid(oid));
                Pdu response = new UdpTarget((IPAddress)ip).Request(pdu, new AgentParameters(version, new OctetString(community))).Pdu;
                if (response.ErrorStatus != 0)
                    return null;
                return response.VbList.ToDictionary(v => v.Oid, v => v.Value);
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>Basic Encoding Rules: writing and reading tag-length-value items.</summary>
    internal class Ber
    {
        private readonly byte[] buffer;
        private int position;
        private readonly int end;

        internal Ber(byte[] buffer) : this(buffer, 0, buffer.Length) { }
        private Ber(byte[] buffer, int start, int end) { this.buffer = buffer; position = start; this.end = end; }

        internal bool AtEnd { get { return position >= end; } }

        internal byte[] Read() { byte tag; return Read(out tag); }

        internal byte[] Read(out byte tag)
        {
            int start, length;
            Header(out tag, out start, out length);
            position = start + length;
            return buffer.Skip(start).Take(length).ToArray();
        }

        internal Ber Enter(byte expected)
        {
            byte tag;
            Ber inner = Enter(out tag);
            if (tag != expected) throw new InvalidDataException("Unexpected BER tag " + tag);
            return inner;
        }

        internal Ber Enter(out byte tag)
        {
            int start, length;
            Header(out tag, out start, out length);
            position = start + length;
            return new Ber(buffer, start, start + length);
        }

        private void Header(out byte tag, out int start, out int length)
        {
            if (position + 2 > end) throw new InvalidDataException("Truncated BER item");
            tag = buffer[position++];
            length = buffer[position++];
            if (length > 0x80)
            {
                int count = length & 0x7F;
                length = 0;
                for (int i = 0; i < count; i++)
                    length = (length << 8) | buffer[position++];
            }
            start = position;
            if (start + length > end) throw new InvalidDataException("Truncated BER item");
        }

        internal static byte[] Tlv(byte tag, byte[] content)
        {
            var item = new List<byte> { tag };
            if (content.Length < 0x80)
                item.Add((byte)content.Length);
            else
            {
                byte[] length = BitConverter.GetBytes(content.Length).Reverse().SkipWhile(b => b == 0).ToArray();
                item.Add((byte)(0x80 | length.Length));
                item.AddRange(length);
            }
            item.AddRange(content);
            return item.ToArray();
        }

        internal static byte[] Concat(params byte[][] parts) { return parts.SelectMany(p => p).ToArray(); }

        internal static byte[] Integer(int value)
        {
            var bytes = BitConverter.GetBytes(value).Reverse().ToList();
            while (bytes.Count > 1 && (bytes[0] == 0 && bytes[1] < 0x80 || bytes[0] == 0xFF && bytes[1] >= 0x80))
                bytes.RemoveAt(0);
            return Tlv(0x02, bytes.ToArray());
        }

        internal static long ToInteger(byte[] data)
        {
            long value = data.Length > 0 && data[0] >= 0x80 ? -1 : 0;
            foreach (byte b in data) value = (value << 8) | b;
            return value;
        }

        internal static ulong ToUnsigned(byte[] data)
        {
            ulong value = 0;
            foreach (byte b in data) value = (value << 8) | b;
            return value;
        }

        internal static byte[] FromOid(IList<uint> ids)
        {
            var bytes = new List<byte>();
            var arcs = new List<uint> { ids.Count > 1 ? ids[0] * 40 + ids[1] : ids[0] * 40 };
            arcs.AddRange(ids.Skip(2));
            foreach (uint arc in arcs)
            {
                var group = new List<byte> { (byte)(arc & 0x7F) };
                for (uint rest = arc >> 7; rest > 0; rest >>= 7)
                    group.Insert(0, (byte)(0x80 | (rest & 0x7F)));
                bytes.AddRange(group);
            }
            return bytes.ToArray();
        }

        internal static List<uint> ToOid(byte[] data)
        {
            var ids = new List<uint>();
            uint arc = 0;
            foreach (byte b in data)
            {
                arc = (arc << 7) | (uint)(b & 0x7F);
                if (b >= 0x80) continue;
                if (ids.Count == 0) { uint first = Math.Min(arc / 40, 2); ids.Add(first); ids.Add(arc - first * 40); }
                else ids.Add(arc);
                arc = 0;
            }
            return ids;
        }
    }
}
