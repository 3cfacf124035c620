/*
 * Maps a building entry, made of a type number and a level, to and from protobuf bytes through the
 * SilentOrbit ProtocolParser. Callers choose a Deserialize variant according to how the data is
 * framed, and each one calls Read with a stop position. Serialize writes Buildtype then Level,
 * both as varints.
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
  public class BuildingInfo {
    public const int BuildtypeFieldID = 1;
    public const int LevelFieldID = 2;
    public int Buildtype { get; set; }
    public int Level { get; set; }

    public BuildingInfo() {}

    public static BuildingInfo Deserialize(Stream stream) {
      BuildingInfo instance = new BuildingInfo();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Expects a varint length before the body.
    /// </summary>
    public static BuildingInfo DeserializeLengthDelimited(Stream stream) {
      BuildingInfo instance = new BuildingInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static BuildingInfo DeserializeLength(Stream stream, int length) {
      BuildingInfo instance = new BuildingInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static BuildingInfo Deserialize(byte[] buffer) {
      BuildingInfo instance = new BuildingInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Returns the same instance it was given, after filling it from the buffer.
    /// </summary>
    public static BuildingInfo Deserialize(byte[] buffer, BuildingInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static BuildingInfo Deserialize(Stream stream, BuildingInfo instance) {
      return Read(stream, instance, -1);
    }

    public static BuildingInfo DeserializeLengthDelimited(Stream stream, BuildingInfo instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static BuildingInfo DeserializeLength(Stream stream, int length, BuildingInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static BuildingInfo Read(Stream stream, BuildingInfo instance, long limit) {
      while (true)
      {
        if (limit >= 0 && stream.Position >= limit)
        {
          // Ending exactly at the limit is the normal end for a length-bounded read.
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // With a limit set, reaching end of stream before it means the body was shorter than its
          // prefix claimed.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // Key 8 is field 1, Buildtype. Key 16 below is field 2, Level.
            instance.Buildtype = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Level = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          default: {
            // ReadKey finishes decoding the key from this first byte and any further bytes, giving
            // a field number and wire type for the skip.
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

    public static void Serialize(Stream stream, BuildingInfo instance) {
      stream.WriteByte(8);
      // Both fields are written even at 0, so an encoded BuildingInfo is never empty and takes at
      // least four bytes.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Buildtype);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
    }

    public static byte[] SerializeToBytes(BuildingInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
