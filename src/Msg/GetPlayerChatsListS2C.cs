/*
 * Encodes and decodes GetPlayerChatsListS2C, whose only field is a repeated list of
 * StrangerChatModel messages at protocol buffer field 1. Read makes sure the list exists, then
 * appends one decoded element for each occurrence of key byte 10. Serialize writes each element as
 * its own key, length prefix and body. Encoding of the elements themselves is left entirely to
 * StrangerChatModel's static methods.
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
  public class GetPlayerChatsListS2C {
    public const int StrangetChatModelsFieldID = 1;
    /// <summary>
    /// May be null on a new instance. After any Deserialize call it is a list, possibly empty.
    /// </summary>
    public List<StrangerChatModel> StrangetChatModels { get; set; }

    public GetPlayerChatsListS2C() {}

    public static GetPlayerChatsListS2C Deserialize(Stream stream) {
      GetPlayerChatsListS2C instance = new GetPlayerChatsListS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static GetPlayerChatsListS2C DeserializeLengthDelimited(Stream stream) {
      GetPlayerChatsListS2C instance = new GetPlayerChatsListS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GetPlayerChatsListS2C DeserializeLength(Stream stream, int length) {
      GetPlayerChatsListS2C instance = new GetPlayerChatsListS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GetPlayerChatsListS2C Deserialize(byte[] buffer) {
      GetPlayerChatsListS2C instance = new GetPlayerChatsListS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Passing an instance that already holds elements appends the decoded ones after them; the
    /// list is not cleared.
    /// </summary>
    public static GetPlayerChatsListS2C Deserialize(byte[] buffer, GetPlayerChatsListS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static GetPlayerChatsListS2C Deserialize(Stream stream, GetPlayerChatsListS2C instance) {
      return Read(stream, instance, -1);
    }

    public static GetPlayerChatsListS2C DeserializeLengthDelimited(Stream stream, GetPlayerChatsListS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static GetPlayerChatsListS2C DeserializeLength(Stream stream, int length, GetPlayerChatsListS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static GetPlayerChatsListS2C Read(Stream stream, GetPlayerChatsListS2C instance, long limit) {
      // The list is created before the loop, so an empty input still yields an empty list rather
      // than null.
      if (instance.StrangetChatModels == null)
        instance.StrangetChatModels = new List<StrangerChatModel>();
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
          // Key 10 is field 1 with wire type 2. Each occurrence is one element, so three chats
          // arrive as three separate key-length-body groups and are added in that order.
          case 10:
            // Each element is decoded into a new object. Unlike the singular nested fields in
            // sibling messages, repeated entries are never merged.
            instance.StrangetChatModels.Add(Msg.StrangerChatModel.DeserializeLengthDelimited(stream));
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

    public static void Serialize(Stream stream, GetPlayerChatsListS2C instance) {
      // A null list and an empty list both write zero bytes, and both read back as an empty list.
      if (instance.StrangetChatModels != null) {
        foreach (var element in instance.StrangetChatModels) {
          stream.WriteByte(10);
          // Each element gets its own scratch stream, because its length must be written before
          // its bytes. GetBuffer may return a longer array, so the copy is bounded by length.
          using (var msElement = new MemoryStream()) {
            Msg.StrangerChatModel.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(GetPlayerChatsListS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
