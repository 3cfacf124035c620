/*
 * Converts the reply to an equipment upgrade (an error code, an optional nested Equip and a list
 * of EatEquipIds) to and from the protocol buffers wire format. Three read loops share one field
 * dispatch and differ only in where they stop: at end of stream, at a varint length prefix, or at
 * a length the caller gives. The nested Equip is read through Msg.Equip's length-delimited
 * readers, so it depends on the length prefix that Serialize writes before the Equip's bytes.
 * Unknown fields are skipped, and ids are appended to the list.
 */
using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
  [global::System.Serializable]
  public class UpgrageEquipS2C
  {
    public int ErrCode
    {
      get;
      set;
    }
    
    public Msg.Equip EquipInfo
    {
      get;
      set;
    }

    /// <summary>
    /// Field 3. It is created when null before reading and appended to for each key 24, so reusing
    /// an instance accumulates ids.
    /// </summary>
    public global::System.Collections.Generic.List<int> EatEquipIds { get; set; }
    public UpgrageEquipS2C()
    {
    }

    /// <summary>
    /// Reads until the stream reports end of data, so the stream must end with this message.
    /// </summary>
    public static UpgrageEquipS2C Deserialize(global::System.IO.Stream stream)
    {
      global::Msg.UpgrageEquipS2C instance = new global::Msg.UpgrageEquipS2C();
      Deserialize(stream, instance);
      return instance;
    }

    public static Msg.UpgrageEquipS2C DeserializeLengthDelimited(System.IO.Stream stream)
    {
      UpgrageEquipS2C instance = new UpgrageEquipS2C();
      UpgrageEquipS2C.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static Msg.UpgrageEquipS2C DeserializeLength(System.IO.Stream stream, int length)
    {
      UpgrageEquipS2C instance = new UpgrageEquipS2C();
      UpgrageEquipS2C.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static global::Msg.UpgrageEquipS2C Deserialize(byte[] buffer)
    {
      global::Msg.UpgrageEquipS2C instance = new global::Msg.UpgrageEquipS2C();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static Msg.UpgrageEquipS2C Deserialize(byte[] buffer, Msg.UpgrageEquipS2C instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static global::Msg.UpgrageEquipS2C Deserialize(global::System.IO.Stream stream, global::Msg.UpgrageEquipS2C instance)
    {
      if(instance.EatEquipIds == null)
        instance.EatEquipIds = new List<int>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        // Key 18 is field 2 with wire type 2 (length-delimited) and carries the nested Equip. Keys
        // 8 and 24 are the varint fields 1 and 3.
        switch(keyByte)
        {
          case 8:
            // The value is read as a 64-bit varint and cast to int, so negative codes round-trip:
            // -1 is written as ten bytes and read back as -1.
            instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            // An Equip that is already present is merged into through the two-argument reader.
            // Otherwise a new Equip is built from the length-prefixed bytes.
            if(instance.EquipInfo == null)
              instance.EquipInfo = Msg.Equip.DeserializeLengthDelimited(stream);
            else
              Msg.Equip.DeserializeLengthDelimited(stream, instance.EquipInfo);
            continue;
          case 24:
            instance.EatEquipIds.Add((int)ProtocolParser.ReadUInt64(stream));
            continue;
          default:
            // Any other byte begins a key that may span several bytes. Nonzero fields are skipped
            // according to their wire type, and field 0 aborts the read.
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint tag = key.Field;
            if(tag == 0)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }

      return instance;
    }

    public static Msg.UpgrageEquipS2C DeserializeLengthDelimited(System.IO.Stream stream, Msg.UpgrageEquipS2C instance)
    {
      if(instance.EatEquipIds == null)
        instance.EatEquipIds = new List<int>();
      // For example, if the prefix is 5 and Position is 11 after the prefix, the limit is 16. The
      // loop stops when Position reaches 16 and throws if a field read carries it to 17 or beyond.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            break;
          else
            throw new System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Reaching end of data before the limit means the message was cut short.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();

        switch(keyByte)
        {
          case 8:
            instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if(instance.EquipInfo == null)
              instance.EquipInfo = Msg.Equip.DeserializeLengthDelimited(stream);
            else
              Msg.Equip.DeserializeLengthDelimited(stream, instance.EquipInfo);
            continue;
          case 24:
            instance.EatEquipIds.Add((int)ProtocolParser.ReadUInt64(stream));
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint tag = key.Field;
            if(tag == 0)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }

      return instance;
    }

    public static Msg.UpgrageEquipS2C DeserializeLength(System.IO.Stream stream, int length, Msg.UpgrageEquipS2C instance)
    {
      if(instance.EatEquipIds == null)
        instance.EatEquipIds = new List<int>();
      // The caller gives the length, so no prefix is read. The end offset is computed from the
      // current Position in the same way.
      long limit = stream.Position + length;
      while (true)
      {
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            break;
          else
            throw new System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();

        switch(keyByte)
        {
          case 8:
            instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 18:
            if(instance.EquipInfo == null)
              instance.EquipInfo = Msg.Equip.DeserializeLengthDelimited(stream);
            else
              Msg.Equip.DeserializeLengthDelimited(stream, instance.EquipInfo);
            continue;
          case 24:
            instance.EatEquipIds.Add((int)ProtocolParser.ReadUInt64(stream));
            continue;
          default:
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint tag = key.Field;
            if(tag == 0)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }

      return instance;
    }
    
    public static void Serialize(global::System.IO.Stream stream, global::Msg.UpgrageEquipS2C instance)
    {
      // ErrCode is always written. EquipInfo and the list are written only when they are non-null,
      // and each list element gets its own key.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      if (instance.EquipInfo != null)
      {
        stream.WriteByte(18);
        // The Equip is first serialized into a scratch stream, because its byte length has to be
        // written as a prefix before its bytes.
        using (var ms = new global::System.IO.MemoryStream())
        {
          Msg.Equip.Serialize(ms, instance.EquipInfo);
          // GetBuffer returns the backing array, which can be longer than the data, so only
          // msgLength bytes are copied out.
          var buff = ms.GetBuffer();
          var msgLength = (uint)ms.Length;
          ProtocolParser.WriteUInt32(stream, msgLength);
          stream.Write(buff, 0, (int)msgLength);
        }
      
      }
      if (instance.EatEquipIds != null)
      {
        foreach (var element in instance.EatEquipIds)
        {
          stream.WriteByte(24);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }

      }
    }

    /// <summary>
    /// ToArray returns a new array holding only the written bytes, which Deserialize(byte[]) can
    /// read back.
    /// </summary>
    public static byte[] SerializeToBytes(Msg.UpgrageEquipS2C instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Field numbers behind the key bytes, each shifted left three bits plus its wire type: 1 gives
    /// 8, 2 gives 18 and 3 gives 24.
    /// </summary>
    public const int ErrCodeFieldID = 1;
    public const int EquipInfoFieldID = 2;
    public const int EatEquipIdsFieldID = 3;
  }
  
}
