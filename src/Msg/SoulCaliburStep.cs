/*
 * Defines a message with no fields of its own, so its reader only checks and skips keys and its
 * writer emits nothing. The three Deserialize loops stop at end of stream, at a varint length
 * prefix, or at a caller-given length, and each passes every key to ReadKey and SkipKey. Since
 * nothing is stored, a decoded instance matches a new one whatever bytes were read. Only a zero
 * field number, a short stream or an overrun limit makes a read fail.
 */
using System;
using System.Linq;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Msg
{
	[global::System.Serializable]
    public class SoulCaliburStep
    {
        public SoulCaliburStep() { }
        public static SoulCaliburStep Deserialize(Stream stream)
        {
            SoulCaliburStep instance = new SoulCaliburStep();
            Deserialize(stream, instance);
            return instance;
        }
        public static SoulCaliburStep DeserializeLengthDelimited(Stream stream)
        {
            SoulCaliburStep instance = new SoulCaliburStep();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static SoulCaliburStep DeserializeLength(Stream stream, int length)
        {
            SoulCaliburStep instance = new SoulCaliburStep();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static SoulCaliburStep Deserialize(byte[] buffer)
        {
            SoulCaliburStep instance = new SoulCaliburStep();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static SoulCaliburStep Deserialize(byte[] buffer, SoulCaliburStep instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static SoulCaliburStep Deserialize(Stream stream, SoulCaliburStep instance)
        {
            // Runs until ReadByte returns -1. SkipKey consumes each field that arrives, so 08 05
            // is read as field 1, varint 5, and dropped.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                switch (key.Field)
                {
                    // Key bytes 0 to 7 decode to field 0, which is invalid, so a zero byte
                    // anywhere a key is expected ends the read with this exception.
                    case 0:
                        throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    default:
                        ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }


            return instance;
        }
        public static SoulCaliburStep DeserializeLengthDelimited(Stream stream, SoulCaliburStep instance)
        {
            // A prefix of 0 makes the limit equal the current position, so the loop is skipped and
            // only the prefix byte is consumed.
            long length = (long)ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Running out of data inside the prefixed length is an error here, unlike the
                // unbounded reader, which treats end of stream as a normal finish.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                switch (key.Field)
                {
                    case 0:
                        throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    default:
                        ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }

            // Position passes the limit only when a skipped payload crosses it, and that case
            // throws.
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        public static SoulCaliburStep DeserializeLength(Stream stream, int length, SoulCaliburStep instance)
        {
            // The caller supplies the length, so on success the stream has moved forward by
            // exactly that many bytes.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                switch (key.Field)
                {
                    case 0:
                        throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    default:
                        ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }

            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        /// <summary>
        /// Writes nothing, so SerializeToBytes returns an empty array, and the byte[] reader turns
        /// that array back into a plain instance.
        /// </summary>
        public static void Serialize(Stream stream, SoulCaliburStep instance)
        {
        }
        public static byte[] SerializeToBytes(SoulCaliburStep instance)
        {
            using (var ms = new MemoryStream())
            {
                SoulCaliburStep.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
	
}
