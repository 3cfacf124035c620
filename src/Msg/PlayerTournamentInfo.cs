/*
 * Holds tournament state made of currency counts, a refresh time, two lists of StoreGoods and a
 * challenge count, and converts it to and from the protocol buffers wire format. All public
 * Deserialize overloads call the private Read loop and differ only in its end limit: end of
 * stream, a varint length prefix or a given byte count. Each StoreGoods entry is parsed by
 * StoreGoods' own DeserializeLengthDelimited. On writing, each entry is serialized into a scratch
 * MemoryStream so its length can be prefixed. Fields are written in ID order, and the two lists
 * are written after the three scalars.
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
  public class PlayerTournamentInfo {
    /// <summary>
    /// Each field ID times 8, plus its wire type, gives the key byte in Read. The lists use wire
    /// type 2, so StoneGoods is 34 and GhostGoods is 42.
    /// </summary>
    public const int TournamentStoneFieldID = 1;
    public const int TournamentGhostFieldID = 2;
    public const int RefreshMallTimeFieldID = 3;
    public const int StoneGoodsFieldID = 4;
    public const int GhostGoodsFieldID = 5;
    public const int TournamentChallengeNumFieldID = 6;
    public int TournamentStone { get; set; }
    public int TournamentGhost { get; set; }
    public long RefreshMallTime { get; set; }
    public List<StoreGoods> StoneGoods { get; set; }
    public List<StoreGoods> GhostGoods { get; set; }
    public int TournamentChallengeNum { get; set; }

    public PlayerTournamentInfo() {}

    public static PlayerTournamentInfo Deserialize(Stream stream) {
      PlayerTournamentInfo instance = new PlayerTournamentInfo();
      Deserialize(stream, instance);
      return instance;
    }

    public static PlayerTournamentInfo DeserializeLengthDelimited(Stream stream) {
      PlayerTournamentInfo instance = new PlayerTournamentInfo();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PlayerTournamentInfo DeserializeLength(Stream stream, int length) {
      PlayerTournamentInfo instance = new PlayerTournamentInfo();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PlayerTournamentInfo Deserialize(byte[] buffer) {
      PlayerTournamentInfo instance = new PlayerTournamentInfo();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerTournamentInfo Deserialize(byte[] buffer, PlayerTournamentInfo instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerTournamentInfo Deserialize(Stream stream, PlayerTournamentInfo instance) {
      return Read(stream, instance, -1);
    }

    public static PlayerTournamentInfo DeserializeLengthDelimited(Stream stream, PlayerTournamentInfo instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PlayerTournamentInfo DeserializeLength(Stream stream, int length, PlayerTournamentInfo instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static PlayerTournamentInfo Read(Stream stream, PlayerTournamentInfo instance, long limit) {
      // Both lists are created up front so the loop can append to them. Existing lists are reused,
      // so reading into a filled instance adds to its old goods.
      if (instance.StoneGoods == null)
        instance.StoneGoods = new List<StoreGoods>();
      if (instance.GhostGoods == null)
        instance.GhostGoods = new List<StoreGoods>();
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
            instance.TournamentStone = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.TournamentGhost = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            // The varint's 64 bits are kept in full by the cast to long, so negative times survive
            // a round trip.
            instance.RefreshMallTime = (long)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            // StoneGoods and GhostGoods share the StoreGoods type. Only the key byte, 34 or 42,
            // decides which list receives the element.
            instance.StoneGoods.Add(Msg.StoreGoods.DeserializeLengthDelimited(stream));
            continue;
          case 42:
            instance.GhostGoods.Add(Msg.StoreGoods.DeserializeLengthDelimited(stream));
            continue;
          case 48:
            // This is the last known field. A multi-byte key or an unknown field number falls
            // through to the default branch below.
            instance.TournamentChallengeNum = (int)pb::ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(Stream stream, PlayerTournamentInfo instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TournamentStone);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TournamentGhost);
      stream.WriteByte(24);
      // The refresh time is always written, including zero. A zero time therefore cannot be told
      // apart from one that was never set.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.RefreshMallTime);
      if (instance.StoneGoods != null) {
        foreach (var element in instance.StoneGoods) {
          stream.WriteByte(34);
          // The element's length is unknown until it has been serialized, so it is first written
          // to its own stream, then prefixed and copied. GetBuffer is bounded by length because
          // its array can be larger than the data.
          using (var msElement = new MemoryStream()) {
            Msg.StoreGoods.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.GhostGoods != null) {
        foreach (var element in instance.GhostGoods) {
          stream.WriteByte(42);
          using (var msElement = new MemoryStream()) {
            Msg.StoreGoods.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // TournamentChallengeNum comes last to keep field-ID order, after all list entries. Read
      // does not depend on this order.
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TournamentChallengeNum);
    }

    public static byte[] SerializeToBytes(PlayerTournamentInfo instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
