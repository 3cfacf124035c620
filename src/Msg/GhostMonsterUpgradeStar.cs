/*
 * Holds a single ghost monster id and converts it to and from the Protocol Buffers wire format
 * with SilentOrbit ProtocolParser. The factory and byte-array overloads build an instance or a
 * MemoryStream and delegate to one of three stream readers. The first reads until end of stream,
 * the second reads a varint length prefix first, and the third takes the byte count from the
 * caller. Serialize always writes the one field, and SerializeToBytes returns those bytes as an
 * array.
 */
namespace Msg
{
    using System;
    using System.IO;
    using SilentOrbit.ProtocolBuffers;
    
    
    [global::System.Serializable]
    public class GhostMonsterUpgradeStar
    {
        
        public GhostMonsterUpgradeStar()
        {
        }
        
        private int _GhostMonsterId;
        
        public int GhostMonsterId
        {
            get
            {
                return this._GhostMonsterId;
            }
            set
            {
                this._GhostMonsterId = value;
            }
        }

        /// <summary>
        /// With wire type 0 (varint), field 1 is encoded as key byte 1 shifted left three bits,
        /// which is the 8 checked by the readers.
        /// </summary>
        public const int GhostMonsterIdFieldID = 1;

        public static GhostMonsterUpgradeStar Deserialize(Stream stream)
        {
            GhostMonsterUpgradeStar instance = new GhostMonsterUpgradeStar();
            Deserialize(stream, instance);
            return instance;
        }

        public static GhostMonsterUpgradeStar DeserializeLengthDelimited(Stream stream)
        {
            GhostMonsterUpgradeStar instance = new GhostMonsterUpgradeStar();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GhostMonsterUpgradeStar DeserializeLength(Stream stream, int length)
        {
            GhostMonsterUpgradeStar instance = new GhostMonsterUpgradeStar();
            DeserializeLength(stream, length, instance);
            return instance;
        }


        public static GhostMonsterUpgradeStar Deserialize(byte[] buffer)
        {
            GhostMonsterUpgradeStar instance = new GhostMonsterUpgradeStar();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Fills the given instance instead of a new one. An id absent from the buffer leaves the
        /// existing value in place.
        /// </summary>
        public static GhostMonsterUpgradeStar Deserialize(byte[] buffer, GhostMonsterUpgradeStar instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Treats end of stream as the end of the message, so nothing unrelated may follow it in
        /// the stream. If field 1 appears more than once, the last value wins.
        /// </summary>
        public static GhostMonsterUpgradeStar Deserialize(Stream stream, GhostMonsterUpgradeStar instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        // The 64-bit varint is cast to int, keeping the low 32 bits. A
                        // sign-extended -1 written by Serialize therefore reads back as -1.
                        instance.GhostMonsterId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Any other key, single or multi-byte, is completed from the byte already
                    // read. Field 0 throws because it cannot occur in valid data, and other fields
                    // are skipped by their wire type.
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public static GhostMonsterUpgradeStar DeserializeLengthDelimited(Stream stream, GhostMonsterUpgradeStar instance)
        {
            // The prefix length plus the position after the prefix gives the absolute end. For
            // example, a prefix of 2 read from position 0 puts the end at 3, enough for key 8 and
            // a one-byte id.
            long num = (long)ProtocolParser.ReadUInt32(stream);
            num += stream.Position;
            while (true)
            {
                // Stopping exactly at the end is success. Overshooting means the last varint
                // crossed the boundary and throws.
                if (stream.Position >= num)
                {
                    if (stream.Position == num)
                        break;
                    throw new System.InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.GhostMonsterId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                       Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        else
                            ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }

        public static GhostMonsterUpgradeStar DeserializeLength(Stream stream, int length, GhostMonsterUpgradeStar instance)
        {
            // The end is computed from the caller's length instead of a prefix. A length of 0
            // returns at once, and a stream that ends early throws EndOfStreamException.
            long endPosition = stream.Position + length;
            while (true)
            {
                if(stream.Position >= endPosition)
                {
                    if (stream.Position == endPosition)
                        break;
                    throw new System.InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.GhostMonsterId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        else
                            ProtocolParser.SkipKey(stream, key);
                        break;    
                }
            }
            return instance;
        }

        public static void Serialize(Stream stream, GhostMonsterUpgradeStar instance)
        {
            // The id is written even when it is 0. For example, id 7 yields the two bytes 08 07,
            // and -1 yields key 8 plus ten varint bytes.
            stream.WriteByte(8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.GhostMonsterId);
        }

        public static byte[] SerializeToBytes(GhostMonsterUpgradeStar instance)
        {
            // ToArray takes all written bytes regardless of position, giving the bare message with
            // no length prefix.
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

    }
    
}
