/*
 * Carries the server's reply to a ghost monster upgrade: an error code, the monster id, an upgrade
 * count, an optional nested GhostMonster, a coin total and a list of Material entries. It converts
 * this reply to and from the Protocol Buffers wire format through SilentOrbit ProtocolParser.
 * Scalar fields are varints. The nested monster and each material are length-delimited records
 * handled by their own classes' Serialize and DeserializeLengthDelimited. As with the other
 * message classes, the byte-array and no-instance overloads only set up a stream or instance and
 * delegate to one of three readers. Those readers stop at end of stream, at a prefixed length or
 * at a caller-given length.
 */
namespace Msg
{
    using System;
    using System.IO;
    using SilentOrbit.ProtocolBuffers;
    using System.Collections.Generic;
    
    
    [global::System.Serializable]
    public class GhostMonsterUpgradeS2C
    {
        
        public GhostMonsterUpgradeS2C()
        {
        }
        
        private int _ErrCode;
        
        public int ErrCode
        {
            get
            {
                return this._ErrCode;
            }
            set
            {
                this._ErrCode = value;
            }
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
        
        private int _UpgradeTimes;
        
        public int UpgradeTimes
        {
            get
            {
                return this._UpgradeTimes;
            }
            set
            {
                this._UpgradeTimes = value;
            }
        }
        
        /// <summary>
        /// Stays null unless a reader meets field 4 or a caller assigns it. Serialize leaves the
        /// field out entirely while it is null.
        /// </summary>
        private GhostMonster _GhostMonster = null;
        
        public GhostMonster GhostMonster
        {
            get
            {
                return this._GhostMonster;
            }
            set
            {
                this._GhostMonster = value;
            }
        }
        
        private int _CurCoin;
        
        public int CurCoin
        {
            get
            {
                return this._CurCoin;
            }
            set
            {
                this._CurCoin = value;
            }
        }
        
        /// <summary>
        /// A new instance leaves this null. Every reader replaces a null with an empty list before
        /// parsing, so after any deserialize it is non-null even if no materials arrived. Serialize
        /// accepts null and writes nothing for it.
        /// </summary>
        private List<Material> _CostMaterial;
        
        public List<Material> CostMaterial
        {
            get
            {
                return this._CostMaterial;
            }
            set
            {
                this._CostMaterial = value;
            }
        }

        /// <summary>
        /// Key bytes in the readers are the field number shifted left three bits plus a wire type.
        /// Varint fields 1, 2, 3 and 5 give keys 8, 16, 24 and 40. Length-delimited fields 4 and 6
        /// use wire type 2, giving 34 (4*8+2) and 50 (6*8+2).
        /// </summary>
        public const int ErrCodeFieldID = 1;
        public const int GhostMonsterIdFieldID = 2;
        public const int UpgradeTimesFieldID = 3;
        public const int GhostMonsterFieldID = 4;
        public const int CurCoinFieldID = 5;
        public const int CostMaterialFieldID = 6;


        public static GhostMonsterUpgradeS2C Deserialize(Stream stream)
        {
            GhostMonsterUpgradeS2C instance = new GhostMonsterUpgradeS2C();
            Deserialize(stream, instance);
            return instance;
        }

        public static GhostMonsterUpgradeS2C DeserializeLengthDelimited(Stream stream)
        {
            GhostMonsterUpgradeS2C instance = new GhostMonsterUpgradeS2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GhostMonsterUpgradeS2C DeserializeLength(Stream stream, int length)
        {
            GhostMonsterUpgradeS2C instance = new GhostMonsterUpgradeS2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }


        public static GhostMonsterUpgradeS2C Deserialize(byte[] buffer)
        {
            GhostMonsterUpgradeS2C instance = new GhostMonsterUpgradeS2C();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Merges into the given instance rather than resetting it. Scalars present in the buffer
        /// are overwritten, and materials are appended after any already in CostMaterial.
        /// </summary>
        public static GhostMonsterUpgradeS2C Deserialize(byte[] buffer, GhostMonsterUpgradeS2C instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until ReadByte returns -1, so the message must occupy the rest of the stream. The
        /// list is created first so the material case can append without a null check.
        /// </summary>
        public static GhostMonsterUpgradeS2C Deserialize(Stream stream, GhostMonsterUpgradeS2C instance)
        {
            if (instance.CostMaterial == null)
                instance.CostMaterial = new List<Material>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        // Casting the 64-bit varint to int keeps the low 32 bits. A negative code
                        // written sign-extended, such as -1 sent as ten bytes of all ones, reads
                        // back as -1.
                        instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.GhostMonsterId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.UpgradeTimes = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    // When the instance already holds a GhostMonster, the nested record is merged
                    // into that object instead of replacing it. Either way, the nested reader
                    // consumes its own length prefix, so the outer position ends just past the
                    // record.
                    case 34:
                        if (instance.GhostMonster == null)
                            instance.GhostMonster = global::Msg.GhostMonster.DeserializeLengthDelimited(stream);
                        else
                            global::Msg.GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
                        continue;
                    case 40:
                        instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Each field-6 record is one material, and repeated records are appended in
                    // stream order. Calling a reader twice on the same instance therefore
                    // accumulates materials rather than replacing them.
                    case 50:
                        instance.CostMaterial.Add(Msg.Material.DeserializeLengthDelimited(stream));
                        continue;
                    default:
                        // Covers unknown fields and multi-byte keys by finishing the key from its
                        // first byte. Field 0 cannot occur in valid data and throws. Other unknown
                        // fields are skipped by their wire type, so the loop carries on past them.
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

        public static GhostMonsterUpgradeS2C DeserializeLengthDelimited(Stream stream, GhostMonsterUpgradeS2C instance)
        {
            if (instance.CostMaterial == null)
                instance.CostMaterial = new List<Material>();
            // The varint prefix gives the body length, which is added to Position after the prefix
            // to get the absolute end. For example, a one-byte prefix of 20 read at position 0
            // gives an end of 21.
            long num = (long)ProtocolParser.ReadUInt32(stream);
            num += stream.Position;
            while (true)
            {
                // An exact match with the end offset ends the message. A position beyond it means
                // a nested record or varint crossed the boundary, which throws
                // InvalidOperationException.
                if (stream.Position >= num)
                {
                    if (stream.Position == num)
                        break;
                    throw new System.InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Reaching end of stream before the announced length is used up means the message
                // is truncated.
                if (keyByte == -1)
                    throw new EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.GhostMonsterId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.UpgradeTimes = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        if (instance.GhostMonster == null)
                            instance.GhostMonster = global::Msg.GhostMonster.DeserializeLengthDelimited(stream);
                        else
                            global::Msg.GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
                        continue;
                    case 40:
                        instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 50:
                        instance.CostMaterial.Add(Msg.Material.DeserializeLengthDelimited(stream));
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

        /// <summary>
        /// Same bounds logic as the length-delimited reader, but the caller supplies the length, so
        /// no prefix is read. A length of 0 leaves every field except the list untouched.
        /// </summary>
        public static GhostMonsterUpgradeS2C DeserializeLength(Stream stream, int length, GhostMonsterUpgradeS2C instance)
        {
            if (instance.CostMaterial == null)
                instance.CostMaterial = new List<Material>();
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
                        instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.GhostMonsterId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.UpgradeTimes = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        if (instance.GhostMonster == null)
                            instance.GhostMonster = global::Msg.GhostMonster.DeserializeLengthDelimited(stream);
                        else
                            global::Msg.GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
                        continue;
                    case 40:
                        instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 50:
                        instance.CostMaterial.Add(Msg.Material.DeserializeLengthDelimited(stream));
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

        /// <summary>
        /// ErrCode, GhostMonsterId, UpgradeTimes and CurCoin are written even when zero. Negative
        /// values are cast to ulong, so they become sign-extended ten-byte varints.
        /// </summary>
        public static void Serialize(Stream stream, GhostMonsterUpgradeS2C instance)
        {
            stream.WriteByte(8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.GhostMonsterId);
            stream.WriteByte(24);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.UpgradeTimes);
            // The nested record's length must come before its bytes. It is therefore serialized
            // into a scratch MemoryStream first, and the length of that stream is written as the
            // prefix before WriteTo copies the contents.
            if (instance.GhostMonster != null)
            {
                stream.WriteByte(34);
                using (var msGhostMonster = new MemoryStream())
                {
                    Msg.GhostMonster.Serialize(msGhostMonster, instance.GhostMonster);
                    ProtocolParser.WriteUInt32(stream, (uint)msGhostMonster.Length);
                    msGhostMonster.WriteTo(stream);
                }
            }
            stream.WriteByte(40);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
            // Each material becomes its own key-50 record, each with a separate scratch buffer and
            // length prefix, so the readers rebuild the list one element at a time. An empty list
            // writes nothing.
            if (instance.CostMaterial != null)
            {
                foreach (var inst in instance.CostMaterial)
                {
                    stream.WriteByte(50);
                    using (var msCostMaterial = new MemoryStream())
                    {
                        Msg.Material.Serialize(msCostMaterial, inst);
                        ProtocolParser.WriteUInt32(stream, (uint)msCostMaterial.Length);
                        msCostMaterial.WriteTo(stream);
                    }
                }
            }
        }

        /// <summary>
        /// ToArray returns every written byte whatever the stream position, so the result is the
        /// complete message without a length prefix.
        /// </summary>
        public static byte[] SerializeToBytes(GhostMonsterUpgradeS2C instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

    }
    
}
