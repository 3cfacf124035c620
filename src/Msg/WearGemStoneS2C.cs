/*
 * Reads and writes a protobuf message with four fields: an int32 ErrCode (field 1), repeated
 * GemStone entries (field 4), repeated LeaderInfo entries (field 5) and a bool IsWear (field 6).
 * Each deserializer first makes sure both lists exist. It then switches on one-byte keys, setting
 * the scalar fields and appending nested entries read through each type's
 * DeserializeLengthDelimited. The three loops differ only in where the message ends: at end of
 * stream, after a leading varint length, or after a length the caller gives. Serialize writes
 * fields in field-number order; ErrCode and IsWear are always present, and each list entry is
 * framed as key, length and body.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Msg
{
  [Serializable]
  public class WearGemStoneS2C
  {
    /// <summary>
    /// The keys below are field &lt;&lt; 3 | wire type: 1 &lt;&lt; 3 | 0 = 8, 4 &lt;&lt; 3 | 2 =
    /// 34, 5 &lt;&lt; 3 | 2 = 42, and 6 &lt;&lt; 3 | 0 = 48.
    /// </summary>
    public const int ErrCodeFieldID = 1;
    public const int ChangedGemStoneFieldID = 4;
    public const int ChangedLeadersFieldID = 5;
    public const int IsWearFieldID = 6;
    
    
    #region Static serializer methods
    public static WearGemStoneS2C Deserialize( Stream stream )
    {
      WearGemStoneS2C instance = new WearGemStoneS2C();
      WearGemStoneS2C.Deserialize(stream, instance);
      return instance;
    }
    
    public static WearGemStoneS2C DeserializeLengthDelimited( Stream stream )
    {
      WearGemStoneS2C instance = new WearGemStoneS2C();
      WearGemStoneS2C.DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static WearGemStoneS2C DeserializeLength( Stream stream, int length )
    {
      WearGemStoneS2C instance = new WearGemStoneS2C();
      WearGemStoneS2C.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static WearGemStoneS2C Deserialize( byte[] buffer )
    {
      WearGemStoneS2C instance = new WearGemStoneS2C();
      using (MemoryStream ms = new MemoryStream(buffer))
        WearGemStoneS2C.Deserialize(ms, instance);
      return instance;
    }

    public static WearGemStoneS2C Deserialize(byte[] buffer, WearGemStoneS2C instance )
    {
      using (MemoryStream ms = new MemoryStream(buffer))
        WearGemStoneS2C.Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Reads to end of stream, so the stream must contain just this message.
    /// </summary>
    public static WearGemStoneS2C Deserialize( Stream stream, WearGemStoneS2C instance )
    {
      // Lists are created only when null, so reading into an instance that already holds entries
      // appends to them. An empty stream leaves both lists empty rather than null.
      if(instance.ChangedGemStone == null)
        instance.ChangedGemStone = new List<GemStone>();
      if(instance.ChangedLeaders == null)
        instance.ChangedLeaders = new List<LeaderInfo>();
      while (true)
      {
        int key = stream.ReadByte();
        if (key == -1)
        {
          break;
        }
        switch (key)
        {
          case 8:

                        // The varint is read as 64 bits and cast to int, which keeps the low 32
                        // bits. Serialize sign-extends negatives to ulong, so a negative code such
                        // as -1 survives the round trip.
                        instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            
                        // Entries are appended in stream order; GemStone and LeaderInfo entries
                        // may be interleaved on the wire and still end up in their own lists.
                        instance.ChangedGemStone.Add(GemStone.DeserializeLengthDelimited(stream));
            continue;
          case 42:
            
                        instance.ChangedLeaders.Add(LeaderInfo.DeserializeLengthDelimited(stream));
            continue;
          case 48:

                        // A repeated scalar key overwrites the earlier value, so the last ErrCode
                        // or IsWear in the stream wins.
                        instance.IsWear = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
            continue;
        }
        
        // Keys not matched above are decoded in full from their first byte and skipped by their
        // wire type; field number 0 is treated as a corrupt stream.
        SilentOrbit.ProtocolBuffers.Key keyObj = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
        uint field = keyObj.Field;
        if (field == 0)
          throw new Exception("Invalid field id: 0, something went wrong in the stream");

        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
      }
      return instance;
    }
    
    public static WearGemStoneS2C DeserializeLengthDelimited( Stream stream, WearGemStoneS2C instance )
    {
      if(instance.ChangedGemStone == null)
        instance.ChangedGemStone = new List<GemStone>();
      if(instance.ChangedLeaders == null)
        instance.ChangedLeaders = new List<LeaderInfo>();

            // The absolute end is the varint body length plus the position after it: a length of
            // 20 that leaves Position at 1 gives a limit of 21. The stream must report Position.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
      while (stream.Position < limit)
      {
        int key = stream.ReadByte();
        if (key == -1)
          throw new System.IO.EndOfStreamException();

        switch (key)
        {
          case 8:

                        instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            
                        instance.ChangedGemStone.Add(GemStone.DeserializeLengthDelimited(stream));
            continue;
          case 42:
            
                        instance.ChangedLeaders.Add(LeaderInfo.DeserializeLengthDelimited(stream));
            continue;
          case 48:

                        instance.IsWear = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
            continue;
        }
        
        SilentOrbit.ProtocolBuffers.Key keyObj = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
        uint field = keyObj.Field;
        if (field == 0)
          throw new Exception("Invalid field id: 0, something went wrong in the stream");

        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
      }

      // If a nested entry or a skipped field ran past the declared end, Position is above limit,
      // and that is reported here.
      if (stream.Position != limit)
        throw new InvalidOperationException("Read past max limit");
      return instance;
    }
    
    public static WearGemStoneS2C DeserializeLength( Stream stream, int length, WearGemStoneS2C instance )
    {
      if(instance.ChangedGemStone == null)
        instance.ChangedGemStone = new List<GemStone>();
      if(instance.ChangedLeaders == null)
        instance.ChangedLeaders = new List<LeaderInfo>();
      // With a length of 0 nothing is read, though null lists are still replaced by empty ones.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int key = stream.ReadByte();
        if (key == -1)
          throw new System.IO.EndOfStreamException();

        switch (key)
        {
          case 8:

                        instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            
                        instance.ChangedGemStone.Add(GemStone.DeserializeLengthDelimited(stream));
            continue;
          case 42:
            
                        instance.ChangedLeaders.Add(LeaderInfo.DeserializeLengthDelimited(stream));
            continue;
          case 48:

                        instance.IsWear = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
            continue;
        }
        
        SilentOrbit.ProtocolBuffers.Key keyObj = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
        uint field = keyObj.Field;
        if (field == 0)
          throw new Exception("Invalid field id: 0, something went wrong in the stream");

        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
      }

      if (stream.Position != limit)
        throw new InvalidOperationException("Read past max limit");
      return instance;
    }
        #endregion
    
    
    #region Static Serialize / SerializeToBytes methods
    public static void Serialize( Stream stream, WearGemStoneS2C instance )
    {
            // ErrCode is written even when it is 0, so the output is never empty. A negative value
            // is cast to ulong and takes ten varint bytes.
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
      // Null and empty lists both write nothing, so a null list comes back as an empty one after a
      // round trip.
      if (instance.ChangedGemStone != null)
      {
        foreach (var element in instance.ChangedGemStone)
        {
          stream.WriteByte(34);
          // Each entry goes to a scratch stream first, because its length prefix must come before
          // its body and is only known afterwards. Only the first length bytes of the array from
          // GetBuffer are written.
          using (var msChangedGemStone = new MemoryStream())
          {
                        GemStone.Serialize(msChangedGemStone, element);
            uint length = (uint)msChangedGemStone.Length;
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msChangedGemStone.GetBuffer(), 0, (int)length);
          }

        }
      }

      if (instance.ChangedLeaders != null)
      {
        foreach (var element in instance.ChangedLeaders)
        {
          stream.WriteByte(42);
          using (var msChangedLeaders = new MemoryStream())
          {
                        LeaderInfo.Serialize(msChangedLeaders, element);
            uint length = (uint)msChangedLeaders.Length;
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msChangedLeaders.GetBuffer(), 0, (int)length);
          }

        }
      }

            // IsWear is always written, false included, as key 48 followed by the bool.
            stream.WriteByte(48);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsWear);
    }
    
    /// <summary>
    /// Returns exactly the serialized bytes with no outer length prefix, so it pairs with
    /// Deserialize(byte[]).
    /// </summary>
    public static byte[] SerializeToBytes( WearGemStoneS2C instance )
    {
      using (var ms = new MemoryStream())
      {
        WearGemStoneS2C.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    #endregion

    public int ErrCode { get; set; }

    public List<GemStone> ChangedGemStone { get; set; }

    public List<LeaderInfo> ChangedLeaders { get; set; }

    public bool IsWear { get; set; }
  }
}
