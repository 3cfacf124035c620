/*
 * Converts OtherPlayerAtkInfo objects to and from protocol buffer wire format, where the message
 * consists only of two repeated nested-message fields, FunctionsBuilds and BlockfunctionsBuilds.
 * Read makes sure both lists exist, then appends one element per matching key until the limit or
 * end of stream. Serialize writes all FunctionsBuilds entries before all BlockfunctionsBuilds
 * entries; with both lists empty or null it writes zero bytes, and reading zero bytes back gives
 * an instance with two empty lists.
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
  public class OtherPlayerAtkInfo {
    /// <summary>
    /// Field 1 as a length-delimited entry gives key byte 1*8+2 = 10; field 2 gives 18.
    /// </summary>
    public const int FunctionsBuildsFieldID = 1;
    public const int BlockfunctionsBuildsFieldID = 2;
    public List<FunctionsBuild> FunctionsBuilds { get; set; }
    public List<BlockFunctionsBuild> BlockfunctionsBuilds { get; set; }

    public OtherPlayerAtkInfo() {}

    public static OtherPlayerAtkInfo Deserialize(Stream stream) {
      OtherPlayerAtkInfo instance = new OtherPlayerAtkInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static OtherPlayerAtkInfo DeserializeLengthDelimited(Stream stream) {
      OtherPlayerAtkInfo instance = new OtherPlayerAtkInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// The caller supplies the body length, so no prefix is read and parsing starts at the stream's
    /// current position.
    /// </summary>
    public static OtherPlayerAtkInfo DeserializeLength(Stream stream, int length) {
      OtherPlayerAtkInfo instance = new OtherPlayerAtkInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static OtherPlayerAtkInfo Deserialize(byte[] buffer) {
      OtherPlayerAtkInfo instance = new OtherPlayerAtkInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static OtherPlayerAtkInfo Deserialize(byte[] buffer, OtherPlayerAtkInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static OtherPlayerAtkInfo Deserialize(Stream stream, OtherPlayerAtkInfo instance) {
      return Read(stream, instance, -1);
    }

    public static OtherPlayerAtkInfo DeserializeLengthDelimited(Stream stream, OtherPlayerAtkInfo instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      // A prefix of 0 sets the limit to the current position, so Read stops at once and both lists
      // stay empty.
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static OtherPlayerAtkInfo DeserializeLength(Stream stream, int length, OtherPlayerAtkInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static OtherPlayerAtkInfo Read(Stream stream, OtherPlayerAtkInfo instance, long limit) {
      // Both lists are made non-null before parsing so the Add calls below never meet null,
      // whichever fields arrive.
      if (instance.FunctionsBuilds == null)
        instance.FunctionsBuilds = new List<FunctionsBuild>();
      if (instance.BlockfunctionsBuilds == null)
        instance.BlockfunctionsBuilds = new List<BlockFunctionsBuild>();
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
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 10:
            // Entries of the two fields may be interleaved on the wire; each is appended to its
            // own list in arrival order.
            instance.FunctionsBuilds.Add(Msg.FunctionsBuild.DeserializeLengthDelimited(stream));
            continue;
          case 18:
            instance.BlockfunctionsBuilds.Add(Msg.BlockFunctionsBuild.DeserializeLengthDelimited(stream));
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            // Skipping consumes the unknown field's payload so that the next iteration starts on a
            // key byte.
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, OtherPlayerAtkInfo instance) {
      if (instance.FunctionsBuilds != null) {
        foreach (var element in instance.FunctionsBuilds) {
          stream.WriteByte(10);
          using (var msElement = new MemoryStream()) {
            Msg.FunctionsBuild.Serialize(msElement, element);
            // The element's encoded size is measured from the scratch stream before anything is
            // written to the target.
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.BlockfunctionsBuilds != null) {
        foreach (var element in instance.BlockfunctionsBuilds) {
          stream.WriteByte(18);
          using (var msElement = new MemoryStream()) {
            Msg.BlockFunctionsBuild.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            // Copying only length bytes avoids writing the unused tail of the scratch stream's
            // buffer.
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    /// <summary>
    /// Returns a new array sized to the encoded message, empty when both lists are empty or null.
    /// </summary>
    public static byte[] SerializeToBytes(OtherPlayerAtkInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
