/*
 * Reads and writes a reply carrying three integers, ErrCode, RechargeId and CpOrderId, as protocol
 * buffer varint fields 1, 2 and 3. Every entry point reaches Read, which loops over keys until the
 * stream ends or a given end offset is hit, assigning the three properties by key byte and
 * skipping any other field. Serialize writes the fields unconditionally and in order.
 * SerializeToBytes wraps it with a MemoryStream to return the bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pb = global::SilentOrbit.ProtocolBuffers;

namespace Msg {

  [global::System.Serializable]
  public class StartRechargeS2C {
    public const int ErrCodeFieldID = 1;
    public const int RechargeIdFieldID = 2;
    public const int CpOrderIdFieldID = 3;
    public int ErrCode { get; set; }
    public int RechargeId { get; set; }
    public int CpOrderId { get; set; }

    public StartRechargeS2C() {}

    public static StartRechargeS2C Deserialize(Stream stream) {
      StartRechargeS2C instance = new StartRechargeS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static StartRechargeS2C DeserializeLengthDelimited(Stream stream) {
      StartRechargeS2C instance = new StartRechargeS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static StartRechargeS2C DeserializeLength(Stream stream, int length) {
      StartRechargeS2C instance = new StartRechargeS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static StartRechargeS2C Deserialize(byte[] buffer) {
      StartRechargeS2C instance = new StartRechargeS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fills the caller's instance instead of a new one. Properties absent from the buffer keep
    /// their earlier values, so reusing an object can mix data from two messages.
    /// </summary>
    public static StartRechargeS2C Deserialize(byte[] buffer, StartRechargeS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static StartRechargeS2C Deserialize(Stream stream, StartRechargeS2C instance) {
      return Read(stream, instance, -1);
    }

    public static StartRechargeS2C DeserializeLengthDelimited(Stream stream, StartRechargeS2C instance) {
      // Example: for the bytes 06 08 00 10 05 18 07, the prefix is 6 and the stream is then at 1,
      // so Read stops at 7 after the three fields.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static StartRechargeS2C DeserializeLength(Stream stream, int length, StartRechargeS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static StartRechargeS2C Read(Stream stream, StartRechargeS2C instance, long limit) {
      while (true)
      {
        // If a skipped or multi-byte value steps over the limit, the data disagrees with its
        // stated length, which is why this throws rather than stopping quietly.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        // All three fields are read the same way: an unsigned 64-bit varint cast down to int,
        // which restores negative values written by Serialize.
        switch (keyByte) {
          case 8:
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.RechargeId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.CpOrderId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // The protocol buffer format does not allow field number 0, so it signals misaligned
            // or corrupt input.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, StartRechargeS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.RechargeId);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CpOrderId);
    }

    public static byte[] SerializeToBytes(StartRechargeS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
