/*
 * Holds an integer id, a list of integer ids and a boolean, and converts them to and from the
 * protobuf wire format with the SilentOrbit ProtocolParser. Serialize writes the id, then one
 * keyed varint per list element, then the boolean; the id and the boolean are written even at
 * their default values. The readers that fill an instance create the list if needed, overwrite Id
 * and IsMoney with the last value seen, append each list entry and skip unknown fields. The
 * overloads that return a new instance delegate to them.
 */
namespace Msg
{
    [global::System.Serializable]
    public class UpgrageSoulCalibur
    {
        /// <summary>
        /// Keys come from these numbers as field &lt;&lt; 3 | 0: Id is 8, EatSoulCaliburIds is 16,
        /// and IsMoney is 24.
        /// </summary>
        public const int IdFieldID = 1;
        public const int EatSoulCaliburIdsFieldID = 2;
        public const int IsMoneyFieldID = 3;

        public UpgrageSoulCalibur() {}
        
        public int Id { get; set; }
        
        /// <summary>
        /// Null before a read; every instance-filling reader makes it an empty list. Serialize
        /// writes nothing for a null or empty list.
        /// </summary>
        public global::System.Collections.Generic.List<int> EatSoulCaliburIds { get; set; }
        
        public bool IsMoney { get; set; }

        #region Static Serialize/Deserialize methods
        public static void Serialize(global::System.IO.Stream stream, UpgrageSoulCalibur instance)
        {
            // Id is written unconditionally. A negative value is sign-extended to ulong and takes
            // ten varint bytes.
            stream.WriteByte((0x8) | 0);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
            if(instance.EatSoulCaliburIds != null)
            {
               // This is an unpacked repeated field with one 0x10 key per element, so ids 2 and 5
               // give 10 02 10 05; list order is kept.
               foreach (var i in instance.EatSoulCaliburIds)
                {
                    stream.WriteByte((0x10) | 0);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)i);
                }
            }
            // Uses field 3 with the varint wire type and is written even when false.
            stream.WriteByte( 0x18 | 0 );
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsMoney);
        }

        /// <summary>
        /// The bytes have no length prefix, so they pair with Deserialize(byte[]) or with
        /// DeserializeLength given the array length.
        /// </summary>
        public static byte[] SerializeToBytes(UpgrageSoulCalibur instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        public static UpgrageSoulCalibur Deserialize(global::System.IO.Stream stream)
        {
            UpgrageSoulCalibur instance = new UpgrageSoulCalibur();
            Deserialize(stream, instance);
            return instance;
        }

        public static UpgrageSoulCalibur DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            UpgrageSoulCalibur instance = new UpgrageSoulCalibur();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static UpgrageSoulCalibur DeserializeLength(global::System.IO.Stream stream, int length)
        {
            UpgrageSoulCalibur instance = new UpgrageSoulCalibur();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static UpgrageSoulCalibur Deserialize(byte[] buffer)
        {
            UpgrageSoulCalibur instance = new UpgrageSoulCalibur();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads into an existing instance, appending to its current EatSoulCaliburIds instead of
        /// replacing them.
        /// </summary>
        public static UpgrageSoulCalibur Deserialize(byte[] buffer, UpgrageSoulCalibur instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Loops until ReadByte returns -1, so all bytes left in the stream are taken as one
        /// message.
        /// </summary>
        public static UpgrageSoulCalibur Deserialize(global::System.IO.Stream stream, UpgrageSoulCalibur instance)
        {
            if(instance.EatSoulCaliburIds == null)
                instance.EatSoulCaliburIds = new global::System.Collections.Generic.List<int>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        // The cast to int keeps the low 32 bits, so a negative Id written by
                        // Serialize reads back unchanged.
                        instance.Id = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        // Duplicates and wire order are preserved as the ids are appended.
                        instance.EatSoulCaliburIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 24:
                        instance.IsMoney = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    default:
                        // Other keys are decoded in full and skipped by wire type, which lets
                        // extra fields pass. Field number 0 is invalid and throws.
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        switch (key.Field)
                        {
                            case 0:  throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            
            return instance;
        }
        /// <summary>
        /// Expects a varint byte count before the message and stops at Position plus that count, so
        /// it can read one message out of a longer stream. The stream must support Position.
        /// </summary>
        public static UpgrageSoulCalibur DeserializeLengthDelimited(global::System.IO.Stream stream, UpgrageSoulCalibur instance)
        {
            if(instance.EatSoulCaliburIds == null)
                instance.EatSoulCaliburIds = new global::System.Collections.Generic.List<int>();
            long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // A stream that ends before the counted bytes are consumed is reported as
                // truncated.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.Id = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.EatSoulCaliburIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 24:
                        instance.IsMoney = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        switch (key.Field)
                        {
                            case 0:  throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            
            // Catches a value that overran the counted bytes and left Position past the limit.
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }

        /// <summary>
        /// The caller supplies the byte count, for cases where the length is known from outside the
        /// stream. Reading starts at the current Position.
        /// </summary>
        public static UpgrageSoulCalibur DeserializeLength(global::System.IO.Stream stream, int length, UpgrageSoulCalibur instance)
        {
            if(instance.EatSoulCaliburIds == null)
                instance.EatSoulCaliburIds = new global::System.Collections.Generic.List<int>();
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.Id = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.EatSoulCaliburIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 24:
                        instance.IsMoney = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        switch (key.Field)
                        {
                            case 0:  throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        #endregion
    }
    
}
