/*
 * Encodes and decodes a protocol buffer message made of three repeated fields: LoginList holds
 * varint integers under field 1, and two lists of ProtoHashInt2Int sub-messages sit under fields 2
 * and 3. Read first makes sure all three lists exist, then appends one element for each occurrence
 * of a key. It hands each sub-message to ProtoHashInt2Int's length-delimited reader. Serialize
 * walks each list in order and writes one key per element, wrapping each sub-message in its own
 * length prefix. The Deserialize overloads differ only in whether Read stops at end of stream or
 * at an absolute position.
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
  public class FourSacrifices {
    public const int LoginListFieldID = 1;
    public const int SixShopMapFieldID = 2;
    public const int SevenShopMapMapFieldID = 3;
    /// <summary>
    /// Repeated field 1 is written as one key-and-varint pair per element, not packed.
    /// </summary>
    public List<int> LoginList { get; set; }
    /// <summary>
    /// Each element is a separate length-delimited record under key 18, and the order on the wire
    /// matches the list order.
    /// </summary>
    public List<ProtoHashInt2Int> SixShopMap { get; set; }
    public List<ProtoHashInt2Int> SevenShopMapMap { get; set; }

    public FourSacrifices() {}

    public static FourSacrifices Deserialize(Stream stream) {
      FourSacrifices instance = new FourSacrifices();
      Deserialize(stream, instance);
      return instance;
    }

    public static FourSacrifices DeserializeLengthDelimited(Stream stream) {
      FourSacrifices instance = new FourSacrifices();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static FourSacrifices DeserializeLength(Stream stream, int length) {
      FourSacrifices instance = new FourSacrifices();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static FourSacrifices Deserialize(byte[] buffer) {
      FourSacrifices instance = new FourSacrifices();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FourSacrifices Deserialize(byte[] buffer, FourSacrifices instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static FourSacrifices Deserialize(Stream stream, FourSacrifices instance) {
      return Read(stream, instance, -1);
    }

    public static FourSacrifices DeserializeLengthDelimited(Stream stream, FourSacrifices instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static FourSacrifices DeserializeLength(Stream stream, int length, FourSacrifices instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static FourSacrifices Read(Stream stream, FourSacrifices instance, long limit) {
      // Creating any missing list here means every deserialized instance has non-null lists, even
      // when the input held none of these fields.
      if (instance.LoginList == null)
        instance.LoginList = new List<int>();
      if (instance.SixShopMap == null)
        instance.SixShopMap = new List<ProtoHashInt2Int>();
      if (instance.SevenShopMapMap == null)
        instance.SevenShopMapMap = new List<ProtoHashInt2Int>();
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
            // Appends rather than replaces, so deserializing into an instance whose lists are
            // already filled adds the new elements after the old ones.
            instance.LoginList.Add((int)pb::ProtocolParser.ReadUInt64(stream));
            continue;
          case 18:
            // Each occurrence of key 18 produces a new ProtoHashInt2Int, which reads its own
            // length prefix and stops at its own end.
            instance.SixShopMap.Add(Msg.ProtoHashInt2Int.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            instance.SevenShopMapMap.Add(Msg.ProtoHashInt2Int.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // Keys other than 8, 18 and 26 are decoded and their payloads skipped; a field number
            // of 0 is rejected as a corrupt stream.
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

    public static void Serialize(Stream stream, FourSacrifices instance) {
      // A null list writes no fields at all, which is the same encoding as an empty list.
      if (instance.LoginList != null) {
        foreach (var element in instance.LoginList) {
          stream.WriteByte(8);
          // Negative ints are sign-extended to 64 bits here, so each one takes ten bytes.
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.SixShopMap != null) {
        foreach (var element in instance.SixShopMap) {
          stream.WriteByte(18);
          // Each element is serialized into its own scratch stream so its length is known before
          // the bytes are copied. For example, a 4-byte element is written as 18, 4, then those 4
          // bytes.
          using (var msElement = new MemoryStream()) {
            Msg.ProtoHashInt2Int.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            // GetBuffer exposes the backing array, which may be larger than the content, hence the
            // explicit length.
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.SevenShopMapMap != null) {
        foreach (var element in instance.SevenShopMapMap) {
          // Same framing as field 2; only the key byte differs, 26 (field 3, wire type 2).
          stream.WriteByte(26);
          using (var msElement = new MemoryStream()) {
            Msg.ProtoHashInt2Int.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }

    public static byte[] SerializeToBytes(FourSacrifices instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
