/*
 * Converts a message holding one integer, Leaderid, and a list of integers, LeaderStarIndexSet, to
 * and from protocol buffers wire format. All Deserialize overloads run the private Read loop. Read
 * first makes sure the list exists, then appends one value for each list key it meets. Serialize
 * writes Leaderid, followed by each list element as its own key and varint.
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
  public class LeaderStarActivityIndexs {
    public const int LeaderidFieldID = 1;
    /// <summary>
    /// Leaderid is field 1 (key 8). The list is field 2 in unpacked form, with key 2&lt;&lt;3|0 =
    /// 16 before each element.
    /// </summary>
    public const int LeaderStarIndexSetFieldID = 2;
    public int Leaderid { get; set; }
    public List<int> LeaderStarIndexSet { get; set; }

    public LeaderStarActivityIndexs() {}

    public static LeaderStarActivityIndexs Deserialize(Stream stream) {
      LeaderStarActivityIndexs instance = new LeaderStarActivityIndexs();
      Deserialize(stream, instance);
      return instance;
    }

    public static LeaderStarActivityIndexs DeserializeLengthDelimited(Stream stream) {
      LeaderStarActivityIndexs instance = new LeaderStarActivityIndexs();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static LeaderStarActivityIndexs DeserializeLength(Stream stream, int length) {
      LeaderStarActivityIndexs instance = new LeaderStarActivityIndexs();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static LeaderStarActivityIndexs Deserialize(byte[] buffer) {
      LeaderStarActivityIndexs instance = new LeaderStarActivityIndexs();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeaderStarActivityIndexs Deserialize(byte[] buffer, LeaderStarActivityIndexs instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static LeaderStarActivityIndexs Deserialize(Stream stream, LeaderStarActivityIndexs instance) {
      return Read(stream, instance, -1);
    }

    public static LeaderStarActivityIndexs DeserializeLengthDelimited(Stream stream, LeaderStarActivityIndexs instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static LeaderStarActivityIndexs DeserializeLength(Stream stream, int length, LeaderStarActivityIndexs instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static LeaderStarActivityIndexs Read(Stream stream, LeaderStarActivityIndexs instance, long limit) {
      // The list is created only when missing. Deserializing into an instance that already has
      // values therefore adds to them rather than replacing them.
      if (instance.LeaderStarIndexSet == null)
        instance.LeaderStarIndexSet = new List<int>();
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
            // A repeated Leaderid field is not an error; the last one read wins.
            instance.Leaderid = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            // Each key 16 carries a single value. A list encoded in packed form under key 18 does
            // not match this case and goes to the skip path instead.
            instance.LeaderStarIndexSet.Add((int)pb::ProtocolParser.ReadUInt64(stream));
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

    public static void Serialize(Stream stream, LeaderStarActivityIndexs instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Leaderid);
      // A null list is written the same way as an empty one, with no list keys at all, so it reads
      // back as an empty list.
      if (instance.LeaderStarIndexSet != null) {
        foreach (var element in instance.LeaderStarIndexSet) {
          // Elements are written in list order, and duplicates are kept. For example, Leaderid 7
          // with the set [3, 1] gives the bytes 08 07 10 03 10 01.
          stream.WriteByte(16);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
    }

    public static byte[] SerializeToBytes(LeaderStarActivityIndexs instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
