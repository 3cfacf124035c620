/*
 * Reads and writes the reply to a SoulCalibur step request: an error code, a success flag and an
 * optional Reward. Each Deserialize overload loops over keys, matching 8, 16 and 26 directly and
 * skipping any other field through ReadKey and SkipKey. The overloads differ only in where they
 * stop: at end of stream, at a varint length prefix, or at a caller-given length. Serialize always
 * writes the code and the flag, and adds the Reward only when it is set, after its byte length.
 */
using System;
using System.Linq;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Msg
{
	[global::System.Serializable]
    public class SoulCaliburStepS2C
    {
        public SoulCaliburStepS2C() { }

        /// <summary>
        /// 错误码
        /// </summary>
        public int ErrCode { get; set; }

        /// <summary>
        /// 兵魂进阶是否成功: true为成功,false为失败
        /// </summary>
        public bool SoulCaliburStep { get; set; }

        /// <summary>
        /// 升阶的奖励
        /// </summary>
        public Reward Reward { get; set; }

        /// <summary>
        /// Key bytes are the field number times 8 plus the wire type: 1*8+0 = 8, 2*8+0 = 16, 3*8+2
        /// = 26.
        /// </summary>
        public const int ErrCodeFieldID = 1;
        public const int SoulCaliburStepFieldID = 2;
        public const int RewardFieldID = 3;
        public static SoulCaliburStepS2C Deserialize(Stream stream)
        {
            SoulCaliburStepS2C instance = new SoulCaliburStepS2C();
            Deserialize(stream, instance);
            return instance;
        }
        public static SoulCaliburStepS2C DeserializeLengthDelimited(Stream stream)
        {
            SoulCaliburStepS2C instance = new SoulCaliburStepS2C();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static SoulCaliburStepS2C DeserializeLength(Stream stream, int length)
        {
            SoulCaliburStepS2C instance = new SoulCaliburStepS2C();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static SoulCaliburStepS2C Deserialize(byte[] buffer)
        {
            SoulCaliburStepS2C instance = new SoulCaliburStepS2C();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static SoulCaliburStepS2C Deserialize(byte[] buffer, SoulCaliburStepS2C instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static SoulCaliburStepS2C Deserialize(Stream stream, SoulCaliburStepS2C instance)
        {
            // The loop has no terminator, so the stream must end where the message ends, or
            // trailing bytes are read as more fields.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        // Cuts the 64-bit varint to int, which restores a negative code that
                        // Serialize sign-extended.
                        instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        // Fields missing from the data keep their prior values, so a fresh
                        // instance whose data has no key 16 reports false.
                        instance.SoulCaliburStep = ProtocolParser.ReadBool(stream);
                        continue;
                    case 26:
                        // A second field 3, or reading into an instance that already holds a
                        // Reward, merges into the existing Reward instead of replacing it.
                        if (instance.Reward == null)
                            instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
                        else
                            Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
                        continue;
                }
                // Unmatched keys are decoded and skipped without changing the instance. This
                // includes fields 1 to 3 under an unexpected wire type.
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                switch (key.Field)
                {
                    // Key bytes 0 to 7 decode to field 0, which never occurs in valid data.
                    case 0:
                        throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    default:
                        ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }


            return instance;
        }
        public static SoulCaliburStepS2C DeserializeLengthDelimited(Stream stream, SoulCaliburStepS2C instance)
        {
            // The prefix is the byte count of the whole body. Code 0, flag true and no Reward give
            // 08 00 10 01, a length of 4.
            long length = (long)ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.SoulCaliburStep = ProtocolParser.ReadBool(stream);
                        continue;
                    case 26:
                        if (instance.Reward == null)
                            instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
                        else
                            Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
                        continue;
                }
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

            // Position ends past the limit only when a payload, such as a Reward body, crosses it,
            // and that case throws instead of returning.
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        public static SoulCaliburStepS2C DeserializeLength(Stream stream, int length, SoulCaliburStepS2C instance)
        {
            // Runs the same loop with a caller-given byte count in place of the prefix.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.SoulCaliburStep = ProtocolParser.ReadBool(stream);
                        continue;
                    case 26:
                        if (instance.Reward == null)
                            instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
                        else
                            Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
                        continue;
                }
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
        public static void Serialize(Stream stream, SoulCaliburStepS2C instance)
        {
            // ErrCode and the flag are written even at their defaults, so the smallest output is
            // 08 00 10 00, four bytes. A negative code is sign-extended to ten varint bytes.
            stream.WriteByte(8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            stream.WriteByte(16);
            ProtocolParser.WriteBool(stream, instance.SoulCaliburStep);
            // Reward is optional, so null writes no field 3 and decodes back to null.
            if (instance.Reward != null)
            {
                stream.WriteByte(26);
                // Reward is buffered first so its length can come before it. A 7-byte Reward
                // appears as 26, then 7, then the 7 bytes.
                using (var ms = new MemoryStream())
                {
                    Msg.Reward.Serialize(ms, instance.Reward);
                    var data = ms.ToArray();
                    ProtocolParser.WriteUInt32(stream, (uint)data.Length);
                    stream.Write(data, 0, data.Length);
                }
            }
        }
        /// <summary>
        /// Returns the bytes Serialize writes, at least four long because the code and the flag are
        /// always present.
        /// </summary>
        public static byte[] SerializeToBytes(SoulCaliburStepS2C instance)
        {
            using (var ms = new MemoryStream())
            {
                SoulCaliburStepS2C.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    }
	
}
