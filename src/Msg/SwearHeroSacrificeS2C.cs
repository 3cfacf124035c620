/*
 * Reads and writes the reply message made of an error code, repeated Item and Material entries, an
 * optional added Material, current coin and money, and an optional SwearInfo. Messages are in
 * protocol buffers wire format via the SilentOrbit ProtocolParser. The public Deserialize
 * overloads set an end limit and call Read. Read first makes sure both lists exist, then
 * dispatches on each tag byte, appending repeated entries and merging single nested messages.
 * Serialize writes the fields back in field-number order, measuring each nested message in a
 * scratch stream to emit its length prefix.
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
  public class SwearHeroSacrificeS2C {
    /// <summary>
    /// Tag bytes follow (id &lt;&lt; 3) | wire type. Ids 1, 5 and 6 are varints, giving 8, 40 and
    /// 48. Ids 2, 3, 4 and 7 are length-delimited, giving 18, 26, 34 and 58.
    /// </summary>
    public const int ErrorCodeFieldID = 1;
    public const int ItemFieldID = 2;
    public const int AddedWuHunFieldID = 3;
    public const int CostMaterialsFieldID = 4;
    public const int CurCoinFieldID = 5;
    public const int CurMoneyFieldID = 6;
    public const int SwearInfoFieldID = 7;
    public int ErrorCode { get; set; }
    public List<Item> Item { get; set; }
    public Material AddedWuHun { get; set; }
    public List<Material> CostMaterials { get; set; }
    public int CurCoin { get; set; }
    public int CurMoney { get; set; }
    public SwearInfo SwearInfo { get; set; }

    public SwearHeroSacrificeS2C() {}

    /// <summary>
    /// Reads to the end of the stream, so the stream must hold this message and nothing after it.
    /// </summary>
    public static SwearHeroSacrificeS2C Deserialize(Stream stream) {
      SwearHeroSacrificeS2C instance = new SwearHeroSacrificeS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static SwearHeroSacrificeS2C DeserializeLengthDelimited(Stream stream) {
      SwearHeroSacrificeS2C instance = new SwearHeroSacrificeS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static SwearHeroSacrificeS2C DeserializeLength(Stream stream, int length) {
      SwearHeroSacrificeS2C instance = new SwearHeroSacrificeS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static SwearHeroSacrificeS2C Deserialize(byte[] buffer) {
      SwearHeroSacrificeS2C instance = new SwearHeroSacrificeS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SwearHeroSacrificeS2C Deserialize(byte[] buffer, SwearHeroSacrificeS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static SwearHeroSacrificeS2C Deserialize(Stream stream, SwearHeroSacrificeS2C instance) {
      return Read(stream, instance, -1);
    }

    /// <summary>
    /// The prefix is read before Position is taken, so the limit is measured from the first body
    /// byte.
    /// </summary>
    public static SwearHeroSacrificeS2C DeserializeLengthDelimited(Stream stream, SwearHeroSacrificeS2C instance) {
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static SwearHeroSacrificeS2C DeserializeLength(Stream stream, int length, SwearHeroSacrificeS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    static SwearHeroSacrificeS2C Read(Stream stream, SwearHeroSacrificeS2C instance, long limit) {
      // Both lists are created before the loop so repeated tags can be appended. Callers therefore
      // always get non-null lists, even when the message carries no such entries.
      if (instance.Item == null)
        instance.Item = new List<Item>();
      if (instance.CostMaterials == null)
        instance.CostMaterials = new List<Material>();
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
            instance.ErrorCode = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // Each tag 18 adds one Item. Deserializing into an existing instance appends to its
            // list instead of replacing it.
            instance.Item.Add(Msg.Item.DeserializeLengthDelimited(stream));
            continue;
          case 26:
            // AddedWuHun is a single field, so a second occurrence merges into the held Material.
            // Tag 34 also carries Material but goes to the CostMaterials list.
            if (instance.AddedWuHun == null)
              instance.AddedWuHun = Msg.Material.DeserializeLengthDelimited(stream);
            else
              Msg.Material.DeserializeLengthDelimited(stream, instance.AddedWuHun);
            continue;
          case 34:
            instance.CostMaterials.Add(Msg.Material.DeserializeLengthDelimited(stream));
            continue;
          case 40:
            // CurCoin and CurMoney are cut from 64-bit varints to int, and the last occurrence
            // wins.
            instance.CurCoin = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.CurMoney = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 58:
            if (instance.SwearInfo == null)
              instance.SwearInfo = Msg.SwearInfo.DeserializeLengthDelimited(stream);
            else
              Msg.SwearInfo.DeserializeLengthDelimited(stream, instance.SwearInfo);
            continue;
          default: {
            // Unknown keys are skipped by wire type, which keeps the reader in step with the data.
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

    public static void Serialize(Stream stream, SwearHeroSacrificeS2C instance) {
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
      // Each element gets its own tag 18 and length prefix. A null or empty list writes nothing,
      // and Read turns that absence back into an empty list, so null does not survive a round
      // trip.
      if (instance.Item != null) {
        foreach (var element in instance.Item) {
          stream.WriteByte(18);
          using (var msElement = new MemoryStream()) {
            Msg.Item.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.AddedWuHun != null) {
        stream.WriteByte(26);
        using (var msField = new MemoryStream()) {
          Msg.Material.Serialize(msField, instance.AddedWuHun);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.CostMaterials != null) {
        foreach (var element in instance.CostMaterials) {
          stream.WriteByte(34);
          using (var msElement = new MemoryStream()) {
            Msg.Material.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // CurCoin and CurMoney are written even when 0, each as a tag byte plus varint. Zero
      // therefore costs two bytes apiece, for example 40, 0.
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
      stream.WriteByte(48);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMoney);
      if (instance.SwearInfo != null) {
        stream.WriteByte(58);
        using (var msField = new MemoryStream()) {
          Msg.SwearInfo.Serialize(msField, instance.SwearInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

    /// <summary>
    /// ToArray copies only the bytes written, unlike the GetBuffer calls above.
    /// </summary>
    public static byte[] SerializeToBytes(SwearHeroSacrificeS2C instance) {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

}

#endregion Designer generated code
