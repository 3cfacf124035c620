/*
 * Converts an equipment-upgrade request (Id, a list of EatEquipIds and IsMoney) to and from the
 * protocol buffers wire format, using the ProtocolParser varint helpers. Every read entry point
 * ends in one of three loops, which differ only in where they stop: at end of stream, at a length
 * read from a varint prefix, or at a length the caller gives. Each loop dispatches on the key
 * byte, sets scalars, appends ids to the list and skips unknown fields. Serialize writes the same
 * keys, so bytes from SerializeToBytes read back through Deserialize(byte[]) give equal values.
 */
using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
  [global::System.Serializable]
  public class UpgrageEquip
  {
    public int Id
    {
      get;
      set;
    }

    /// <summary>
    /// Repeated field 2. Readers create the list when it is null and then append to it, so reading
    /// into an instance that already holds ids adds to them instead of replacing them.
    /// </summary>
    public global::System.Collections.Generic.List<int> EatEquipIds { get; set; }
    public bool IsMoney
    {
      get;
      set;
    }
    public UpgrageEquip()
    {
    }

    /// <summary>
    /// Reads fields until the stream reports end of data, so the stream must hold this message and
    /// nothing after it.
    /// </summary>
    public static UpgrageEquip Deserialize(global::System.IO.Stream stream)
    {
      global::Msg.UpgrageEquip instance = new global::Msg.UpgrageEquip();
      Deserialize(stream, instance);
      return instance;
    }

    public static Msg.UpgrageEquip DeserializeLengthDelimited(System.IO.Stream stream)
    {
      UpgrageEquip instance = new UpgrageEquip();
      UpgrageEquip.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static Msg.UpgrageEquip DeserializeLength(System.IO.Stream stream, int length)
    {
      UpgrageEquip instance = new UpgrageEquip();
      UpgrageEquip.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static global::Msg.UpgrageEquip Deserialize(byte[] buffer)
    {
      global::Msg.UpgrageEquip instance = new global::Msg.UpgrageEquip();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Merges into the given instance: scalars found in the buffer overwrite the old values, and
    /// ids are appended.
    /// </summary>
    public static Msg.UpgrageEquip Deserialize(byte[] buffer, Msg.UpgrageEquip instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static global::Msg.UpgrageEquip Deserialize(global::System.IO.Stream stream, global::Msg.UpgrageEquip instance)
    {
      if(instance.EatEquipIds == null)
        instance.EatEquipIds = new List<int>();
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;

        // Each known key byte is the field number shifted left three bits plus wire type 0
        // (varint): 8 is field 1, 16 is field 2 and 24 is field 3.
        switch(keyByte)
        {
          case 8:
            // The varint is read as 64 bits and cast to int. A negative Id such as -1 is written
            // as the ten-byte varint of 0xFFFFFFFFFFFFFFFF, and the cast turns it back into -1.
            instance.Id = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.EatEquipIds.Add((int)ProtocolParser.ReadUInt64(stream));
            continue;
          case 24:
            instance.IsMoney = ProtocolParser.ReadBool(stream);
            continue;
          default:
            // Any other byte starts a key that may span several bytes. ReadKey finishes decoding
            // it and SkipKey discards its value according to its wire type. Field number 0 is not
            // valid in protobuf input, so it aborts the read.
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

    public static Msg.UpgrageEquip DeserializeLengthDelimited(System.IO.Stream stream, Msg.UpgrageEquip instance)
    {
      if(instance.EatEquipIds == null)
        instance.EatEquipIds = new List<int>();
      // The end offset is the prefix value plus the Position after the prefix, so the stream must
      // support Position. Reading stops exactly at that offset, and a field that runs past it
      // throws.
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
        // Inside a bounded message, running out of data before the limit is an error rather than a
        // normal stop.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException();

        switch(keyByte)
        {
          case 8:
            instance.Id = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.EatEquipIds.Add((int)ProtocolParser.ReadUInt64(stream));
            continue;
          case 24:
            instance.IsMoney = ProtocolParser.ReadBool(stream);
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

    public static Msg.UpgrageEquip DeserializeLength(System.IO.Stream stream, int length, Msg.UpgrageEquip instance)
    {
      if(instance.EatEquipIds == null)
        instance.EatEquipIds = new List<int>();
      // Same loop as the length-delimited reader, but the caller supplies the length and no prefix
      // is read.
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
            instance.Id = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.EatEquipIds.Add((int)ProtocolParser.ReadUInt64(stream));
            continue;
          case 24:
            instance.IsMoney = ProtocolParser.ReadBool(stream);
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
    
    public static void Serialize(global::System.IO.Stream stream, global::Msg.UpgrageEquip instance)
    {
      // Id and IsMoney are always written, even when they are 0 or false. Each list element gets
      // its own key 16, and a null list writes nothing.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.Id);
      if (instance.EatEquipIds != null)
      {
        foreach (var element in instance.EatEquipIds)
        {
          stream.WriteByte(16);
          ProtocolParser.WriteUInt64(stream, (ulong)element);
        }

      }
      stream.WriteByte(24);
      ProtocolParser.WriteBool(stream, instance.IsMoney);
    }

    public static byte[] SerializeToBytes(Msg.UpgrageEquip instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Field numbers behind the key bytes, each shifted left three bits: 1 gives 8, 2 gives 16 and
    /// 3 gives 24.
    /// </summary>
    public const int IdFieldID = 1;
    public const int EatEquipIdsFieldID = 2;
    public const int IsMoneyFieldID = 3;
  }
  
}
