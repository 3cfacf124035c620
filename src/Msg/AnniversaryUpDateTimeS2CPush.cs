/*
 * Carries an optional AnniversaryTime and a list of NewYearActivityTime entries in protocol buffer
 * form. Read fills the single nested message from field 1 and appends one list item per field 2
 * record, handing each body to that type's own length-delimited reader. Serialize mirrors this by
 * encoding each nested message into a scratch stream, then writing tag, length and body. Output
 * always puts field 1 before the list elements, but Read accepts the fields in any order.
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
  public class AnniversaryUpDateTimeS2CPush {
    public const int AnniversaryTimeFieldID = 1;
    public const int NewYearActivityTimeFieldID = 2;
    public AnniversaryTime AnniversaryTime { get; set; }
    public List<NewYearActivityTime> NewYearActivityTime { get; set; }

    public AnniversaryUpDateTimeS2CPush() {}

    public static AnniversaryUpDateTimeS2CPush Deserialize(Stream stream) {
      AnniversaryUpDateTimeS2CPush instance = new AnniversaryUpDateTimeS2CPush();
      Deserialize(stream, instance);
      return instance;
    }

    public static AnniversaryUpDateTimeS2CPush DeserializeLengthDelimited(Stream stream) {
      AnniversaryUpDateTimeS2CPush instance = new AnniversaryUpDateTimeS2CPush();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static AnniversaryUpDateTimeS2CPush DeserializeLength(Stream stream, int length) {
      AnniversaryUpDateTimeS2CPush instance = new AnniversaryUpDateTimeS2CPush();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static AnniversaryUpDateTimeS2CPush Deserialize(byte[] buffer) {
      AnniversaryUpDateTimeS2CPush instance = new AnniversaryUpDateTimeS2CPush();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static AnniversaryUpDateTimeS2CPush Deserialize(byte[] buffer, AnniversaryUpDateTimeS2CPush instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static AnniversaryUpDateTimeS2CPush Deserialize(Stream stream, AnniversaryUpDateTimeS2CPush instance) {
      return Read(stream, instance, -1);
    }

    public static AnniversaryUpDateTimeS2CPush DeserializeLengthDelimited(Stream stream, AnniversaryUpDateTimeS2CPush instance) {
      // The prefix is the nested body size. For example, a prefix of 40 read with the stream left
      // at 5 means this message must end at offset 45.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static AnniversaryUpDateTimeS2CPush DeserializeLength(Stream stream, int length, AnniversaryUpDateTimeS2CPush instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static AnniversaryUpDateTimeS2CPush Read(Stream stream, AnniversaryUpDateTimeS2CPush instance, long limit) {
      // The list is created only when missing, so reading into a reused instance adds to any
      // entries it already holds.
      if (instance.NewYearActivityTime == null)
        instance.NewYearActivityTime = new List<NewYearActivityTime>();
      while (true)
      {
        // Stopping exactly at the limit is the normal end of a nested message. Landing beyond it
        // is reported as an error.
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
            // A second field 1 record merges into the AnniversaryTime already read instead of
            // replacing it. Strings present in the later record overwrite the earlier ones, and
            // absent ones keep their earlier values.
            if (instance.AnniversaryTime == null)
              instance.AnniversaryTime = Msg.AnniversaryTime.DeserializeLengthDelimited(stream);
            else
              Msg.AnniversaryTime.DeserializeLengthDelimited(stream, instance.AnniversaryTime);
            continue;
          case 18:
            // Each field 2 record is one element. Repeated or identical records are all kept.
            instance.NewYearActivityTime.Add(Msg.NewYearActivityTime.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // Unrecognised keys are decoded and their values skipped, leaving the instance
            // unchanged for those fields.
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

    public static void Serialize(Stream stream, AnniversaryUpDateTimeS2CPush instance) {
      if (instance.AnniversaryTime != null) {
        stream.WriteByte(10);
        // The nested body must be encoded first to learn its byte count. That count goes out as a
        // varint before the copied body.
        using (var msField = new MemoryStream()) {
          Msg.AnniversaryTime.Serialize(msField, instance.AnniversaryTime);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.NewYearActivityTime != null) {
        // Elements are written in list order, each with its own tag 18 and length. Both a null
        // list and an empty list produce no bytes for field 2.
        foreach (var element in instance.NewYearActivityTime) {
          stream.WriteByte(18);
          using (var msElement = new MemoryStream()) {
            Msg.NewYearActivityTime.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(AnniversaryUpDateTimeS2CPush instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
