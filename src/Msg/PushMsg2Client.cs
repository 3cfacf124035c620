/*
 * Converts a message holding a repeated list of PushBody entries to and from protocol buffer
 * bytes. The Deserialize overloads differ only in the limit they hand to Read, which appends each
 * field-1 record to PushBodys in stream order. Serialize writes one tag, length prefix and body
 * per element, so a null list and an empty list both produce zero bytes.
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
  public class PushMsg2Client {
    public const int PushBodysFieldID = 1;
    public List<PushBody> PushBodys { get; set; }

    public PushMsg2Client() {}

    public static PushMsg2Client Deserialize(Stream stream) {
      PushMsg2Client instance = new PushMsg2Client();
      Deserialize(stream, instance);
      return instance;
    }

    public static PushMsg2Client DeserializeLengthDelimited(Stream stream) {
      PushMsg2Client instance = new PushMsg2Client();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static PushMsg2Client DeserializeLength(Stream stream, int length) {
      PushMsg2Client instance = new PushMsg2Client();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static PushMsg2Client Deserialize(byte[] buffer) {
      PushMsg2Client instance = new PushMsg2Client();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fields in the buffer are added to the given instance without clearing it, so existing list
    /// entries stay and new ones follow them.
    /// </summary>
    public static PushMsg2Client Deserialize(byte[] buffer, PushMsg2Client instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static PushMsg2Client Deserialize(Stream stream, PushMsg2Client instance) {
      return Read(stream, instance, -1);
    }

    public static PushMsg2Client DeserializeLengthDelimited(Stream stream, PushMsg2Client instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    /// <summary>
    /// The limit is Position plus length. A length of 0 makes Read return at once with the instance
    /// unchanged, apart from a null list becoming empty.
    /// </summary>
    public static PushMsg2Client DeserializeLength(Stream stream, int length, PushMsg2Client instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static PushMsg2Client Read(Stream stream, PushMsg2Client instance, long limit) {
      // Because of this, a fresh instance never comes back with a null list, even from empty
      // input.
      if (instance.PushBodys == null)
        instance.PushBodys = new List<PushBody>();
      while (true)
      {
        // An unbounded read stops only at the end of the stream. A bounded one must land exactly
        // on the limit, and overshooting throws InvalidOperationException.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // The end of the stream is normal only when the read is unbounded. Inside a length-bounded
        // read it throws, because the declared length was not met.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        switch (keyByte) {
          case 10:
            // Tag 10 is field 1 as a length-delimited message, and each occurrence becomes a
            // separate element.
            instance.PushBodys.Add(Msg.PushBody.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // Keys not matched above are read in full and their values skipped, so unknown fields
            // are ignored. Field number 0 is rejected.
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

    public static void Serialize(Stream stream, PushMsg2Client instance) {
      if (instance.PushBodys != null) {
        foreach (var element in instance.PushBodys) {
          stream.WriteByte(10);
          // Each element is serialized into its own scratch stream so its byte count can be
          // written before it. Only that many bytes are copied from the scratch buffer.
          using (var msElement = new MemoryStream()) {
            Msg.PushBody.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(PushMsg2Client instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
