/*
 * Holds a six-field message (a long, a bool, two ints and two repeated int lists) and converts it
 * to and from protocol buffers wire format. The Deserialize overloads all call Read, which first
 * makes sure both lists exist, then reads keyed fields until the stream ends or a length limit is
 * reached. Repeated fields use the unpacked encoding: on both read and write, each element carries
 * its own key byte (32 or 48). Other messages in this namespace embed it as a length-delimited
 * field 2.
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
  public class RegressionActivity {
    public const int StartTimeFieldID = 1;
    public const int IsLoginRewardFieldID = 2;
    public const int IntegralCountFieldID = 3;
    public const int IntegralRewardListFieldID = 4;
    public const int DayIntegralFieldID = 5;
    public const int DayRewardListFieldID = 6;
    public long StartTime { get; set; }
    public bool IsLoginReward { get; set; }
    public int IntegralCount { get; set; }
    /// <summary>
    /// Null until Read or a caller sets it; Read allocates it, and Serialize skips it when null.
    /// </summary>
    public List<int> IntegralRewardList { get; set; }
    public int DayIntegral { get; set; }
    public List<int> DayRewardList { get; set; }

    public RegressionActivity() {}

    public static RegressionActivity Deserialize(Stream stream) {
      RegressionActivity instance = new RegressionActivity();
      Deserialize(stream, instance);
      return instance;
    }

    public static RegressionActivity DeserializeLengthDelimited(Stream stream) {
      RegressionActivity instance = new RegressionActivity();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RegressionActivity DeserializeLength(Stream stream, int length) {
      RegressionActivity instance = new RegressionActivity();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static RegressionActivity Deserialize(byte[] buffer) {
      RegressionActivity instance = new RegressionActivity();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static RegressionActivity Deserialize(byte[] buffer, RegressionActivity instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static RegressionActivity Deserialize(Stream stream, RegressionActivity instance) {
      return Read(stream, instance, -1);
    }

    public static RegressionActivity DeserializeLengthDelimited(Stream stream, RegressionActivity instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static RegressionActivity DeserializeLength(Stream stream, int length, RegressionActivity instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static RegressionActivity Read(Stream stream, RegressionActivity instance, long limit) {
      // The lists are created before the loop so the Add calls below never meet null; lists
      // already present are kept, so deserializing into a used instance appends to the old
      // elements.
      if (instance.IntegralRewardList == null)
        instance.IntegralRewardList = new List<int>();
      if (instance.DayRewardList == null)
        instance.DayRewardList = new List<int>();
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
            // Key 8 is field 1 as a varint; the ulong is cast back to long, so values written
            // through the (ulong) cast in Serialize round-trip, negatives included.
            instance.StartTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            // Key 16 is field 2 as a varint holding the bool.
            instance.IsLoginReward = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 24:
            instance.IntegralCount = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            // Key 32 is field 4; each occurrence adds one element, so three keyed values give a
            // three-element list in wire order.
            instance.IntegralRewardList.Add((int)pb::ProtocolParser.ReadUInt64(stream));
            continue;
          case 40:
            instance.DayIntegral = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            // Key 48 is field 6, appended in the same way as field 4.
            instance.DayRewardList.Add((int)pb::ProtocolParser.ReadUInt64(stream));
            continue;
          default: {
            // Any other key is decoded in full and skipped by its wire type; field 0 marks corrupt
            // input.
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

    public static void Serialize(Stream stream, RegressionActivity instance) {
      // Scalars are always written, even at default values, so an empty instance still yields keys
      // 8, 16, 24 and 40, each followed by its value.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.StartTime);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteBool(stream, instance.IsLoginReward);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.IntegralCount);
      // Fields are written in id order, so the list loops sit between the scalars; an empty or
      // null list writes no bytes for its field.
      if (instance.IntegralRewardList != null) {
        foreach (var element in instance.IntegralRewardList) {
          stream.WriteByte(32);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.DayIntegral);
      if (instance.DayRewardList != null) {
        foreach (var element in instance.DayRewardList) {
          stream.WriteByte(48);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(RegressionActivity instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
