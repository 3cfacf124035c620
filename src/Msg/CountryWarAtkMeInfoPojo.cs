/*
 * Reads and writes a wrapper message whose single optional field holds a nested
 * CountryWarSimpleFormation. The nested bytes are always length-prefixed: Read hands them to that
 * type's length-delimited deserializer, and Serialize measures them in a scratch stream before
 * writing the prefix. Every entry point ends in Read or Serialize, and the byte-array forms only
 * add a MemoryStream around them.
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
  public class CountryWarAtkMeInfoPojo {
    public const int SimplerFormationFieldID = 1;
    public CountryWarSimpleFormation SimplerFormation { get; set; }

    public CountryWarAtkMeInfoPojo() {}

    public static CountryWarAtkMeInfoPojo Deserialize(Stream stream) {
      CountryWarAtkMeInfoPojo instance = new CountryWarAtkMeInfoPojo();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// This form expects a varint byte count before the message, as when the message is embedded in
    /// another one or framed on a stream. The plain Deserialize reads to the stream's end instead.
    /// </summary>
    public static CountryWarAtkMeInfoPojo DeserializeLengthDelimited(Stream stream) {
      CountryWarAtkMeInfoPojo instance = new CountryWarAtkMeInfoPojo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CountryWarAtkMeInfoPojo DeserializeLength(Stream stream, int length) {
      CountryWarAtkMeInfoPojo instance = new CountryWarAtkMeInfoPojo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CountryWarAtkMeInfoPojo Deserialize(byte[] buffer) {
      CountryWarAtkMeInfoPojo instance = new CountryWarAtkMeInfoPojo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarAtkMeInfoPojo Deserialize(byte[] buffer, CountryWarAtkMeInfoPojo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CountryWarAtkMeInfoPojo Deserialize(Stream stream, CountryWarAtkMeInfoPojo instance) {
      return Read(stream, instance, -1);
    }

    public static CountryWarAtkMeInfoPojo DeserializeLengthDelimited(Stream stream, CountryWarAtkMeInfoPojo instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static CountryWarAtkMeInfoPojo DeserializeLength(Stream stream, int length, CountryWarAtkMeInfoPojo instance) {
      // The limit is absolute. With Position at 40 and length 7, Read must stop exactly at 47.
      return Read(stream, instance, stream.Position + length);
    }

    static CountryWarAtkMeInfoPojo Read(Stream stream, CountryWarAtkMeInfoPojo instance, long limit) {
      while (true)
      {
        // The check runs before every key, so a declared length of zero ends Read at once and
        // leaves SimplerFormation null.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // Running out of bytes while a limit is still pending means the framing promised more
          // data than arrived.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 10:
            // A second field 1, or an instance that already holds a formation, is decoded into the
            // existing object and no new one is created.
            if (instance.SimplerFormation == null)
              instance.SimplerFormation = Msg.CountryWarSimpleFormation.DeserializeLengthDelimited(stream);
            else
              Msg.CountryWarSimpleFormation.DeserializeLengthDelimited(stream, instance.SimplerFormation);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // Passing the byte already consumed lets ReadKey decode the whole key, including keys
            // longer than one byte.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, CountryWarAtkMeInfoPojo instance) {
      // A null formation writes nothing, so the message can be zero bytes long.
      if (instance.SimplerFormation != null) {
        stream.WriteByte(10);
        using (var msField = new MemoryStream()) {
          Msg.CountryWarSimpleFormation.Serialize(msField, instance.SimplerFormation);
          // The length is measured before any byte of the field follows key 10 on the output
          // stream, because the prefix has to come first.
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(CountryWarAtkMeInfoPojo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
