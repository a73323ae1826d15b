// Stands in for SQL Server's wire layer: TDS packet framing, a payload reader and the token writers the listener answers with.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FentaLiaServer.Tds
{
    /// <summary>TDS packets: a message is one or more packets of (8-byte header + data), the last with status bit EOM.</summary>
    static class TdsPackets
    {
        /// <summary>Reads one whole message; null when the client has closed the connection.</summary>
        public static byte[] ReadMessage(Stream s, out byte type)
        {
            type = 0;
            var data = new MemoryStream();
            var head = new byte[8];
            while (true)
            {
                if (!ReadFull(s, head, 8))
                {
                    return null;
                }
                type = head[0];
                int len = (head[2] << 8) | head[3];
                var body = new byte[len - 8];
                if (!ReadFull(s, body, body.Length))
                {
                    return null;
                }
                data.Write(body, 0, body.Length);
                // status 0x01 = EOM; 0x08/0x10 (reset connection) are accepted and ignored
                if ((head[1] & 0x01) != 0)
                {
                    return data.ToArray();
                }
            }
        }

        static bool ReadFull(Stream s, byte[] buf, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = s.Read(buf, done, count - done);
                if (n <= 0)
                {
                    return false;
                }
                done += n;
            }
            return true;
        }

        /// <summary>Sends a reply (packet type 4, tabular result) split to the negotiated packet size.</summary>
        public static void Send(Stream s, byte[] payload, int packetSize)
        {
            int chunk = packetSize - 8, pos = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(chunk, payload.Length - pos);
                bool last = pos + n >= payload.Length;
                var p = new byte[n + 8];
                p[0] = 0x04;
                p[1] = (byte)(last ? 0x01 : 0x00);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                p[5] = 0x33; // SPID
                p[6] = id++;
                Buffer.BlockCopy(payload, pos, p, 8, n);
                s.Write(p, 0, p.Length);
                pos += n;
            }
            while (pos < payload.Length);
            s.Flush();
        }
    }

    /// <summary>Little-endian reader over one message's payload.</summary>
    sealed class TdsReader
    {
        readonly byte[] b;
        public int Pos;

        public TdsReader(byte[] data, int pos = 0)
        {
            b = data;
            Pos = pos;
        }

        public bool More => Pos < b.Length;
        public byte U8() => b[Pos++];
        public ushort U16() { Pos += 2; return BitConverter.ToUInt16(b, Pos - 2); }
        public int I32() { Pos += 4; return BitConverter.ToInt32(b, Pos - 4); }
        public ulong U64() { Pos += 8; return BitConverter.ToUInt64(b, Pos - 8); }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

        /// <summary>PLP value (varchar(max) etc.): total length, then chunks ending with a zero chunk; null for PLP NULL.</summary>
        public byte[] Plp()
        {
            if (U64() == ulong.MaxValue)
            {
                return null;
            }
            var ms = new MemoryStream();
            for (int n = I32(); n != 0; n = I32())
            {
                ms.Write(b, Pos, n);
                Pos += n;
            }
            return ms.ToArray();
        }
    }

    /// <summary>Builds a reply payload out of tokens.</summary>
    sealed class TdsWriter
    {
        readonly MemoryStream ms = new MemoryStream();

        public byte[] ToArray() => ms.ToArray();
        public void U8(int v) => ms.WriteByte((byte)v);
        public void U16(int v) => Raw(BitConverter.GetBytes((ushort)v));
        public void I32(int v) => Raw(BitConverter.GetBytes(v));
        public void I64(long v) => Raw(BitConverter.GetBytes(v));
        public void Raw(byte[] v) => ms.Write(v, 0, v.Length);
        public void BVarChar(string s) { U8(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

        /// <summary>PLP value in one chunk; null gives PLP NULL.</summary>
        public void Plp(byte[] v)
        {
            if (v == null)
            {
                I64(-1);
                return;
            }
            I64(v.Length);
            if (v.Length > 0)
            {
                I32(v.Length);
                Raw(v);
            }
            I32(0);
        }

        /// <summary>A token whose body is prefixed by its USHORT length (ENVCHANGE, LOGINACK, ERROR).</summary>
        public void Token(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            var data = inner.ToArray();
            U8(token);
            U16(data.Length);
            Raw(data);
        }

        public void EnvChange(byte type, string newValue, string oldValue) =>
            Token(0xE3, w => { w.U8(type); w.BVarChar(newValue); w.BVarChar(oldValue); });

        public void EnvCollation(byte[] collation) =>
            Token(0xE3, w => { w.U8(7); w.U8(collation.Length); w.Raw(collation); w.U8(0); });

        public void Error(int number, byte cls, string message) =>
            Token(0xAA, w => { w.I32(number); w.U8(1); w.U8(cls); w.UsVarChar(message); w.BVarChar("FentaLiaServer"); w.BVarChar(""); w.I32(1); });

        /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF). Status 0x01 more, 0x02 error, 0x10 count, 0x20 attention.</summary>
        public void Done(byte token, int status, long count)
        {
            U8(token);
            U16(status);
            U16(0);
            I64(count);
        }
    }
}
