/*
 * Carries an error code plus three repeated lists, of Friend, FriendApplicant and GiveStrength
 * messages, in protocol buffers form. Read ensures all three lists exist, then loops over key
 * bytes, overwriting ErrCode and appending one nested message per list record. It stops at the
 * limit from the calling overload or at the end of the stream. Serialize writes ErrCode first and
 * then the lists in field order, each element as a separate length-prefixed record built in a
 * scratch stream. Records for different lists may arrive interleaved, since each is routed by its
 * own key.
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
  public class PlayerFriendsS2C {
    public const int ErrCodeFieldID = 1;
    public const int FriendFieldID = 2;
    public const int FriendApplicantFieldID = 3;
    public const int GiveStrengthFieldID = 4;
    public int ErrCode { get; set; }
    public List<Friend> Friend { get; set; }
    public List<FriendApplicant> FriendApplicant { get; set; }
    public List<GiveStrength> GiveStrength { get; set; }

    public PlayerFriendsS2C() {}

    public static PlayerFriendsS2C Deserialize(Stream stream) {
      PlayerFriendsS2C instance = new PlayerFriendsS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static PlayerFriendsS2C DeserializeLengthDelimited(Stream stream) {
      PlayerFriendsS2C instance = new PlayerFriendsS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PlayerFriendsS2C DeserializeLength(Stream stream, int length) {
      PlayerFriendsS2C instance = new PlayerFriendsS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PlayerFriendsS2C Deserialize(byte[] buffer) {
      PlayerFriendsS2C instance = new PlayerFriendsS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerFriendsS2C Deserialize(byte[] buffer, PlayerFriendsS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PlayerFriendsS2C Deserialize(Stream stream, PlayerFriendsS2C instance) {
      return Read(stream, instance, -1);
    }

    public static PlayerFriendsS2C DeserializeLengthDelimited(Stream stream, PlayerFriendsS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PlayerFriendsS2C DeserializeLength(Stream stream, int length, PlayerFriendsS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static PlayerFriendsS2C Read(Stream stream, PlayerFriendsS2C instance, long limit) {
      // All three lists are created before any byte is read, so even an empty input yields empty,
      // non-null lists. Lists already on a reused instance are appended to, not cleared.
      if (instance.Friend == null)
        instance.Friend = new List<Friend>();
      if (instance.FriendApplicant == null)
        instance.FriendApplicant = new List<FriendApplicant>();
      if (instance.GiveStrength == null)
        instance.GiveStrength = new List<GiveStrength>();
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
        // Keys 18, 26 and 34 are fields 2, 3 and 4 with wire type 2; each case hands the stream to
        // the element type at its length prefix.
        switch (keyByte) {
          case 8:
            instance.ErrCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            instance.Friend.Add(Msg.Friend.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.FriendApplicant.Add(Msg.FriendApplicant.DeserializeLengthDelimited(stream));
            continue;
          case 34:
            instance.GiveStrength.Add(Msg.GiveStrength.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // Keys not matched above are decoded in full and their value skipped by its wire type.
            // An example is field 1 sent length-delimited, as key 10.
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

    public static void Serialize(Stream stream, PlayerFriendsS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      // A null list is skipped, the same as an empty one, and reads back as an empty list.
      if (instance.Friend != null) {
        foreach (var element in instance.Friend) {
          stream.WriteByte(18);
          using (var msElement = new MemoryStream()) {
            Msg.Friend.Serialize(msElement, element);
            // The uint cast gives the value written as the length prefix. The same length bounds
            // the copy out of GetBuffer, whose array can be longer than the data.
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.FriendApplicant != null) {
        foreach (var element in instance.FriendApplicant) {
          // Same pattern as field 2, with key 26 for field 3.
          stream.WriteByte(26);
          using (var msElement = new MemoryStream()) {
            Msg.FriendApplicant.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.GiveStrength != null) {
        foreach (var element in instance.GiveStrength) {
          // Key 34 marks field 4. After this loop the message ends with no terminator, so readers
          // rely on the outer limit or the end of the stream.
          stream.WriteByte(34);
          using (var msElement = new MemoryStream()) {
            Msg.GiveStrength.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(PlayerFriendsS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
