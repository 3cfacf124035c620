/*
 * Converts a message holding a list of ProtoHashInt2Int entries to and from protocol buffer bytes.
 * Every Deserialize overload creates or takes an instance and funnels into Read. The overloads
 * differ only in how the end is found: the end of the stream, a varint length prefix, or a byte
 * count from the caller. Read appends each field 1 record in wire order, and Serialize writes each
 * element as its own length-prefixed field 1 record, so a round trip keeps the list order.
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
  public class AnniversaryTaskStateS2C {
    public const int OngoingTasksFieldID = 1;
    public List<ProtoHashInt2Int> OngoingTasks { get; set; }

    public AnniversaryTaskStateS2C() {}

    public static AnniversaryTaskStateS2C Deserialize(Stream stream) {
      AnniversaryTaskStateS2C instance = new AnniversaryTaskStateS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static AnniversaryTaskStateS2C DeserializeLengthDelimited(Stream stream) {
      AnniversaryTaskStateS2C instance = new AnniversaryTaskStateS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static AnniversaryTaskStateS2C DeserializeLength(Stream stream, int length) {
      AnniversaryTaskStateS2C instance = new AnniversaryTaskStateS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static AnniversaryTaskStateS2C Deserialize(byte[] buffer) {
      AnniversaryTaskStateS2C instance = new AnniversaryTaskStateS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static AnniversaryTaskStateS2C Deserialize(byte[] buffer, AnniversaryTaskStateS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static AnniversaryTaskStateS2C Deserialize(Stream stream, AnniversaryTaskStateS2C instance) {
      return Read(stream, instance, -1);
    }

    public static AnniversaryTaskStateS2C DeserializeLengthDelimited(Stream stream, AnniversaryTaskStateS2C instance) {
      // The prefix counts only the body bytes, so adding the position just after the prefix gives
      // an absolute end offset. For example, a prefix of 12 that leaves the stream at 4 gives a
      // limit of 16.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static AnniversaryTaskStateS2C DeserializeLength(Stream stream, int length, AnniversaryTaskStateS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static AnniversaryTaskStateS2C Read(Stream stream, AnniversaryTaskStateS2C instance, long limit) {
      // Deserializing into an existing instance keeps its list, so decoded entries are appended
      // after the ones already there instead of replacing them.
      if (instance.OngoingTasks == null)
        instance.OngoingTasks = new List<ProtoHashInt2Int>();
      while (true)
      {
        // Passing the limit means some field consumed bytes beyond this message's boundary, so the
        // loop stops with an error instead of reading into the next message.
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
          // Key byte 10 is field 1 with wire type 2 (length-delimited), matching
          // OngoingTasksFieldID. Each occurrence becomes one new list element.
          case 10:
            instance.OngoingTasks.Add(Msg.ProtoHashInt2Int.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // Any other byte begins a key that is not handled here. ReadKey finishes decoding it
            // so that SkipKey can step over its value, which lets input with extra fields still be
            // read.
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

    public static void Serialize(Stream stream, AnniversaryTaskStateS2C instance) {
      if (instance.OngoingTasks != null) {
        foreach (var element in instance.OngoingTasks) {
          stream.WriteByte(10);
          using (var msElement = new MemoryStream()) {
            Msg.ProtoHashInt2Int.Serialize(msElement, element);
            // Each element is serialized into a scratch stream first because its length prefix
            // must come before the body. GetBuffer can hold spare capacity, so only length bytes
            // are copied.
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(AnniversaryTaskStateS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
