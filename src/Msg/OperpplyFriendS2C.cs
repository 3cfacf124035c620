/*
 * Converts OperpplyFriendS2C objects to and from protocol buffer wire format: an integer error
 * code, a repeated list of FriendApplicant messages and one optional Friend message. All
 * Deserialize overloads delegate to Read with an end limit, and Read makes sure the
 * FriendApplicant list is non-null afterwards. Serialize emits the code, then one tagged,
 * length-prefixed entry per list element, then Friend when present.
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
  public class OperpplyFriendS2C {
    public const int ErrorCodeFieldID = 1;
    public const int FriendApplicantFieldID = 2;
    public const int FriendFieldID = 3;
    public int ErrorCode { get; set; }
    /// <summary>
    /// Repeated field 2; Serialize treats a null list like an empty one and writes no entries for
    /// it.
    /// </summary>
    public List<FriendApplicant> FriendApplicant { get; set; }
    public Friend Friend { get; set; }

    public OperpplyFriendS2C() {}

    public static OperpplyFriendS2C Deserialize(Stream stream) {
      OperpplyFriendS2C instance = new OperpplyFriendS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static OperpplyFriendS2C DeserializeLengthDelimited(Stream stream) {
      OperpplyFriendS2C instance = new OperpplyFriendS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static OperpplyFriendS2C DeserializeLength(Stream stream, int length) {
      OperpplyFriendS2C instance = new OperpplyFriendS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static OperpplyFriendS2C Deserialize(byte[] buffer) {
      OperpplyFriendS2C instance = new OperpplyFriendS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Deserializing into an instance that already holds applicants appends the new ones after them
    /// rather than replacing the list.
    /// </summary>
    public static OperpplyFriendS2C Deserialize(byte[] buffer, OperpplyFriendS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static OperpplyFriendS2C Deserialize(Stream stream, OperpplyFriendS2C instance) {
      // -1 disables the limit check, so Read continues until ReadByte reports end of stream.
      return Read(stream, instance, -1);
    }

    public static OperpplyFriendS2C DeserializeLengthDelimited(Stream stream, OperpplyFriendS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static OperpplyFriendS2C DeserializeLength(Stream stream, int length, OperpplyFriendS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static OperpplyFriendS2C Read(Stream stream, OperpplyFriendS2C instance, long limit) {
      // Created here rather than in the constructor, so a freshly constructed object has a null
      // list until it is deserialized.
      if (instance.FriendApplicant == null)
        instance.FriendApplicant = new List<FriendApplicant>();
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
          // Inside a length-bounded read, running out of bytes before the limit means the message
          // was truncated.
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 8:
            instance.ErrorCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // Each key-18 entry carries exactly one element, so a list of three arrives as three
            // separate tag-length-body entries and is appended in wire order.
            instance.FriendApplicant.Add(Msg.FriendApplicant.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            // Repeated Friend entries merge into one object, unlike applicants, which accumulate.
            if (instance.Friend == null)
              instance.Friend = Msg.Friend.DeserializeLengthDelimited(stream);
            else
              Msg.Friend.DeserializeLengthDelimited(stream, instance.Friend);
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // A zero field number cannot appear in valid data, so it signals that the stream is
            // misaligned.
            if (key.Field == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(Stream stream, OperpplyFriendS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
      if (instance.FriendApplicant != null) {
        // Elements are written unpacked, each with its own key byte 18 and length prefix, matching
        // how Read adds one element per key.
        foreach (var element in instance.FriendApplicant) {
          stream.WriteByte(18);
          using (var msElement = new MemoryStream()) {
            Msg.FriendApplicant.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.Friend != null) {
        stream.WriteByte(26);
        using (var msField = new MemoryStream()) {
          Msg.Friend.Serialize(msField, instance.Friend);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    public static byte[] SerializeToBytes(OperpplyFriendS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
