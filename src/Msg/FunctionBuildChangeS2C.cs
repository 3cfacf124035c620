/*
 * Reads and writes a protocol buffers message that holds an error code and two repeated lists of
 * nested build records, using the SilentOrbit ProtocolParser helpers. Each public Deserialize
 * overload either creates an instance or takes one, then passes it to Read. The overloads differ
 * only in the byte limit they pass: -1 reads to the end of the stream, a varint length prefix sets
 * the limit, or the caller gives the length. Serialize writes field 1 and then every list element,
 * each with its own length prefix. SerializeToBytes runs Serialize over a memory stream.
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
  public class FunctionBuildChangeS2C {
    /// <summary>
    /// Field numbers become wire tag bytes as (field &lt;&lt; 3) | wire type, so field 1 as a
    /// varint is 8 and fields 2 and 3 as length-delimited records are 18 and 26.
    /// </summary>
    public const int ErrCodeFieldID = 1;
    public const int FunctionsBuildsFieldID = 2;
    public const int BlockFunctionsBuildFieldID = 3;
    public int ErrCode { get; set; }
    public List<FunctionsBuild> FunctionsBuilds { get; set; }
    public List<BlockFunctionsBuild> BlockFunctionsBuild { get; set; }

    public FunctionBuildChangeS2C() {}

    public static FunctionBuildChangeS2C Deserialize(Stream stream) {
      FunctionBuildChangeS2C instance = new FunctionBuildChangeS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static FunctionBuildChangeS2C DeserializeLengthDelimited(Stream stream) {
      FunctionBuildChangeS2C instance = new FunctionBuildChangeS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FunctionBuildChangeS2C DeserializeLength(Stream stream, int length) {
      FunctionBuildChangeS2C instance = new FunctionBuildChangeS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static FunctionBuildChangeS2C Deserialize(byte[] buffer) {
      FunctionBuildChangeS2C instance = new FunctionBuildChangeS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FunctionBuildChangeS2C Deserialize(byte[] buffer, FunctionBuildChangeS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FunctionBuildChangeS2C Deserialize(Stream stream, FunctionBuildChangeS2C instance) {
      return Read(stream, instance, -1);
    }

    public static FunctionBuildChangeS2C DeserializeLengthDelimited(Stream stream, FunctionBuildChangeS2C instance) {
      // The prefix gives a length relative to the current position, so adding Position turns it
      // into an absolute end offset; a prefix of 7 read when Position is 21 gives a limit of 28.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static FunctionBuildChangeS2C DeserializeLength(Stream stream, int length, FunctionBuildChangeS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static FunctionBuildChangeS2C Read(Stream stream, FunctionBuildChangeS2C instance, long limit) {
      // The lists are created before the loop so that repeated fields can always append. If a
      // reused instance already holds lists, they are not cleared, and new elements are added
      // after the old ones.
      if (instance.FunctionsBuilds == null)
        instance.FunctionsBuilds = new List<FunctionsBuild>();
      if (instance.BlockFunctionsBuild == null)
        instance.BlockFunctionsBuild = new List<BlockFunctionsBuild>();
      while (true)
      {
        // With a limit set, reading stops exactly at the limit. If a nested read or skip moved
        // past the limit, the bytes did not line up with the declared length, so an exception is
        // thrown.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) {
          // Running out of bytes before a set limit means the data was cut short. Without a limit,
          // end of stream is the normal way for the message to end.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            // The varint is read as 64 bits and cast to int, which keeps the low 32 bits; an
            // ErrCode of -1 written as ten varint bytes comes back as -1.
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            instance.FunctionsBuilds.Add(Msg.FunctionsBuild.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.BlockFunctionsBuild.Add(Msg.BlockFunctionsBuild.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // Any other first byte is decoded as a full key, which may take more bytes for field
            // numbers above 15. This covers unknown fields and known fields sent with an
            // unexpected wire type, and they are skipped. Field 0 cannot appear in valid data, so
            // it throws.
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

    public static void Serialize(Stream stream, FunctionBuildChangeS2C instance) {
      // ErrCode is always written, even when it is 0, so the output is never empty.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      if (instance.FunctionsBuilds != null) {
        foreach (var element in instance.FunctionsBuilds) {
          stream.WriteByte(18);
          // Each element is first serialized into a scratch stream so that its byte length can be
          // written as the varint prefix. GetBuffer may return a buffer longer than the data, so
          // only the first length bytes are copied.
          using (var msElement = new MemoryStream()) {
            Msg.FunctionsBuild.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.BlockFunctionsBuild != null) {
        foreach (var element in instance.BlockFunctionsBuild) {
          stream.WriteByte(26);
          using (var msElement = new MemoryStream()) {
            Msg.BlockFunctionsBuild.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(FunctionBuildChangeS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
