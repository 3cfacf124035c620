/*
 * Carries a list of raw byte arrays as a repeated bytes field (field 1) in protocol buffers form.
 * Read makes sure the list exists, then appends one entry for each key 10 it meets. Decoding into
 * an existing instance therefore adds to its list rather than replacing it. Serialize writes a key
 * and a length-prefixed byte run for each element in list order, and writes nothing for a null or
 * empty list.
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
  public class ClientGameInS2C {
    /// <summary>
    /// Key byte 10, used below, is field 1 with the length-delimited wire type: (1 &lt;&lt; 3) | 2.
    /// </summary>
    public const int CachedMessagesFieldID = 1;
    public List<byte[]> CachedMessages { get; set; }

    public ClientGameInS2C() {}

    public static ClientGameInS2C Deserialize(Stream stream) {
      ClientGameInS2C instance = new ClientGameInS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static ClientGameInS2C DeserializeLengthDelimited(Stream stream) {
      ClientGameInS2C instance = new ClientGameInS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static ClientGameInS2C DeserializeLength(Stream stream, int length) {
      ClientGameInS2C instance = new ClientGameInS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static ClientGameInS2C Deserialize(byte[] buffer) {
      ClientGameInS2C instance = new ClientGameInS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ClientGameInS2C Deserialize(byte[] buffer, ClientGameInS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static ClientGameInS2C Deserialize(Stream stream, ClientGameInS2C instance) {
      return Read(stream, instance, -1);
    }

    public static ClientGameInS2C DeserializeLengthDelimited(Stream stream, ClientGameInS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static ClientGameInS2C DeserializeLength(Stream stream, int length, ClientGameInS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static ClientGameInS2C Read(Stream stream, ClientGameInS2C instance, long limit) {
      // The list is created before any field is read, so a decoded instance never has a null list,
      // even when the data holds no entries.
      if (instance.CachedMessages == null)
        instance.CachedMessages = new List<byte[]>();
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
            // Each occurrence becomes a separate list entry in wire order. The entries are not
            // joined into one array.
            instance.CachedMessages.Add(pb::ProtocolParser.ReadBytes(stream));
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

    public static void Serialize(Stream stream, ClientGameInS2C instance) {
      if (instance.CachedMessages != null) {
        // Elements are written in list order, each with its own key, and Read restores them in
        // that same order.
        foreach (var element in instance.CachedMessages) {
          stream.WriteByte(10);
          pb::ProtocolParser.WriteBytes(stream, element);
        }
      }
    }

    public static byte[] SerializeToBytes(ClientGameInS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
