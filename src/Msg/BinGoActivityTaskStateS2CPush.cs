/*
 * Converts a message with an error code and a repeated list of ProtoHashInt2Int entries to and
 * from protobuf bytes. All Deserialize variants reach Read, which first makes sure OngoingTasks is
 * a list. Read then appends one entry per field-2 occurrence, each parsed by ProtoHashInt2Int from
 * its own length prefix. Serialize writes the error code, then each list element as a separate
 * length-delimited field 2. Deserializing into an existing instance appends to its current list
 * rather than clearing it.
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
  public class BinGoActivityTaskStateS2CPush {
    public const int ErrCodeFieldID = 1;
    public const int OngoingTasksFieldID = 2;
    public int ErrCode { get; set; }
    /// <summary>
    /// This may be null on an instance built in code. Serialize then writes no entries, and Read
    /// replaces null with an empty list.
    /// </summary>
    public List<ProtoHashInt2Int> OngoingTasks { get; set; }

    public BinGoActivityTaskStateS2CPush() {}

    public static BinGoActivityTaskStateS2CPush Deserialize(Stream stream) {
      BinGoActivityTaskStateS2CPush instance = new BinGoActivityTaskStateS2CPush();
      Deserialize(stream, instance);
      return instance;
    }

    public static BinGoActivityTaskStateS2CPush DeserializeLengthDelimited(Stream stream) {
      BinGoActivityTaskStateS2CPush instance = new BinGoActivityTaskStateS2CPush();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static BinGoActivityTaskStateS2CPush DeserializeLength(Stream stream, int length) {
      BinGoActivityTaskStateS2CPush instance = new BinGoActivityTaskStateS2CPush();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static BinGoActivityTaskStateS2CPush Deserialize(byte[] buffer) {
      BinGoActivityTaskStateS2CPush instance = new BinGoActivityTaskStateS2CPush();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static BinGoActivityTaskStateS2CPush Deserialize(byte[] buffer, BinGoActivityTaskStateS2CPush instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static BinGoActivityTaskStateS2CPush Deserialize(Stream stream, BinGoActivityTaskStateS2CPush instance) {
      return Read(stream, instance, -1);
    }

    public static BinGoActivityTaskStateS2CPush DeserializeLengthDelimited(Stream stream, BinGoActivityTaskStateS2CPush instance) {
      // The outer length prefix bounds the whole message. Each list entry carries its own prefix,
      // which is read inside ProtoHashInt2Int.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static BinGoActivityTaskStateS2CPush DeserializeLength(Stream stream, int length, BinGoActivityTaskStateS2CPush instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static BinGoActivityTaskStateS2CPush Read(Stream stream, BinGoActivityTaskStateS2CPush instance, long limit) {
      // This is done before the loop so that a message with no field 2 still yields an empty list,
      // not null.
      if (instance.OngoingTasks == null)
        instance.OngoingTasks = new List<ProtoHashInt2Int>();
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
          case 8:
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // Key 18 is field 2 with length-delimited wire type. Elements stay in wire order, so
            // three occurrences produce a three-item list in that order.
            instance.OngoingTasks.Add(Msg.ProtoHashInt2Int.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // Unknown keys fall through to here and their values are skipped, leaving the list
            // unchanged.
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

    public static void Serialize(Stream stream, BinGoActivityTaskStateS2CPush instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      if (instance.OngoingTasks != null) {
        foreach (var element in instance.OngoingTasks) {
          // Repeated fields are not packed: each element gets its own key byte 18 and its own
          // length prefix.
          stream.WriteByte(18);
          using (var msElement = new MemoryStream()) {
            Msg.ProtoHashInt2Int.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            // Only the written length is copied from the scratch buffer, since GetBuffer can
            // return spare capacity.
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(BinGoActivityTaskStateS2CPush instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
