/*
 * Converts a reply to and from protocol buffer wire format. The reply has an integer ErrCode, an
 * integer ServerType, an optional nested PlayerCrossDress and a 64-bit CrossDressTime. Read
 * accepts the fields in any order and leaves fields absent from the input untouched, handing the
 * nested field to PlayerCrossDress's length-delimited reader. Serialize emits fields in number
 * order 1 to 4, skipping only field 3 when CrossDressInfo is null, and SerializeToBytes collects
 * that output into an array.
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
  public class SignUpCrossDressS2C {
    public const int ErrCodeFieldID = 1;
    public const int ServerTypeFieldID = 2;
    public const int CrossDressInfoFieldID = 3;
    public const int CrossDressTimeFieldID = 4;
    public int ErrCode { get; set; }
    public int ServerType { get; set; }
    public PlayerCrossDress CrossDressInfo { get; set; }
    public long CrossDressTime { get; set; }

    public SignUpCrossDressS2C() {}

    public static SignUpCrossDressS2C Deserialize(Stream stream) {
      SignUpCrossDressS2C instance = new SignUpCrossDressS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static SignUpCrossDressS2C DeserializeLengthDelimited(Stream stream) {
      SignUpCrossDressS2C instance = new SignUpCrossDressS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SignUpCrossDressS2C DeserializeLength(Stream stream, int length) {
      SignUpCrossDressS2C instance = new SignUpCrossDressS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SignUpCrossDressS2C Deserialize(byte[] buffer) {
      SignUpCrossDressS2C instance = new SignUpCrossDressS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SignUpCrossDressS2C Deserialize(byte[] buffer, SignUpCrossDressS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SignUpCrossDressS2C Deserialize(Stream stream, SignUpCrossDressS2C instance) {
      return Read(stream, instance, -1);
    }

    public static SignUpCrossDressS2C DeserializeLengthDelimited(Stream stream, SignUpCrossDressS2C instance) {
      // The prefix is an unsigned 32-bit varint, so after widening to long and adding Position,
      // the end can never be negative or clash with the -1 used for no limit.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SignUpCrossDressS2C DeserializeLength(Stream stream, int length, SignUpCrossDressS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SignUpCrossDressS2C Read(Stream stream, SignUpCrossDressS2C instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // Inside a bounded read, running out of bytes before the limit throws
          // EndOfStreamException. Without a bound, end of stream is the normal end.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            // Key 16 is field 2 with varint wire type. The cast to int drops the upper 32 bits of
            // the ulong.
            instance.ServerType = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            // Key 26 is field 3 with wire type 2. PlayerCrossDress reads its own length prefix and
            // stops at the resulting bound, leaving the stream at the next key here.
            if (instance.CrossDressInfo == null)
              instance.CrossDressInfo = Msg.PlayerCrossDress.DeserializeLengthDelimited(stream);
            else
              Msg.PlayerCrossDress.DeserializeLengthDelimited(stream, instance.CrossDressInfo);
            continue;
          case 32:
            // Key 32 is field 4 varint, and the cast to long keeps all 64 bits.
            instance.CrossDressTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, SignUpCrossDressS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ServerType);
      if (instance.CrossDressInfo != null) {
        stream.WriteByte(26);
        using (var msField = new MemoryStream()) {
          Msg.PlayerCrossDress.Serialize(msField, instance.CrossDressInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          // GetBuffer returns the scratch stream's backing array, which may be larger than what
          // was written, so only length bytes are copied.
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // CrossDressTime is written after the optional field 3 and even when zero, keeping the
      // output in field-number order.
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CrossDressTime);
    }

    public static byte[] SerializeToBytes(SignUpCrossDressS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
