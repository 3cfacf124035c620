/*
 * Carries one integer, LeaderId, in protobuf form. Each Deserialize overload picks how the message
 * end is found and passes it to Read, which stores field 1 and skips unknown fields. Serialize
 * writes LeaderId as key 8 followed by a varint.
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
  public class Bugy {
    public const int LeaderIdFieldID = 1;
    /// <summary>
    /// Zero is a real value here. Serialize always writes it, and a message without field 1 leaves
    /// LeaderId at 0 on a fresh instance, so absence and zero look alike.
    /// </summary>
    public int LeaderId { get; set; }

    public Bugy() {}

    public static Bugy Deserialize(Stream stream) {
      Bugy instance = new Bugy();
      Deserialize(stream, instance);
      return instance;
    }

    public static Bugy DeserializeLengthDelimited(Stream stream) {
      Bugy instance = new Bugy();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// Creates a new instance and reads exactly length bytes from the current position.
    /// </summary>
    public static Bugy DeserializeLength(Stream stream, int length) {
      Bugy instance = new Bugy();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static Bugy Deserialize(byte[] buffer) {
      Bugy instance = new Bugy();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Bugy Deserialize(byte[] buffer, Bugy instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Bugy Deserialize(Stream stream, Bugy instance) {
      return Read(stream, instance, -1);
    }

    public static Bugy DeserializeLengthDelimited(Stream stream, Bugy instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    /// <summary>
    /// The end is Position plus length, so the stream must support Position.
    /// </summary>
    public static Bugy DeserializeLength(Stream stream, int length, Bugy instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static Bugy Read(Stream stream, Bugy instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          // Read checks the limit only between fields, so a field that straddles it leaves
          // Position past the limit and lands here.
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // Key 8 is field 1 as varint. Any other key, including field 1 with a different wire
            // type, goes to the default branch.
            instance.LeaderId = (int)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, Bugy instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
    }

    public static byte[] SerializeToBytes(Bugy instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
