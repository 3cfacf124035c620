/*
 * Reads and writes a protobuf message whose only field, field 1, is a repeated list of
 * LeaderStrengthPojo entries. Each deserializer first makes sure the list exists, then appends one
 * entry for each key 10 it reads. Entries are read with
 * LeaderStrengthPojo.DeserializeLengthDelimited, so each one carries its own length prefix. The
 * three loops end at end of stream, after a leading varint length, or after a length the caller
 * gives, and they skip unknown fields through the SilentOrbit parser. Serialize writes each entry
 * as key, length and body, and writes nothing for a null or empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Msg
{
  [Serializable]
  public class LeaderStrengthS2CPush
  {
    /// <summary>
    /// Field 1 with wire type 2 (length-delimited) gives key 1 &lt;&lt; 3 | 2 = 10, written once
    /// per list entry.
    /// </summary>
    public const int LeaderStrengthPojosFieldID = 1;
    
    
    #region Static serializer methods
    public static LeaderStrengthS2CPush Deserialize( Stream stream )
    {
      LeaderStrengthS2CPush instance = new LeaderStrengthS2CPush();
      LeaderStrengthS2CPush.Deserialize(stream, instance);
      return instance;
    }
    
    public static LeaderStrengthS2CPush DeserializeLengthDelimited( Stream stream )
    {
      LeaderStrengthS2CPush instance = new LeaderStrengthS2CPush();
      LeaderStrengthS2CPush.DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static LeaderStrengthS2CPush DeserializeLength( Stream stream, int length )
    {
      LeaderStrengthS2CPush instance = new LeaderStrengthS2CPush();
      LeaderStrengthS2CPush.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static LeaderStrengthS2CPush Deserialize( byte[] buffer )
    {
      LeaderStrengthS2CPush instance = new LeaderStrengthS2CPush();
      using (MemoryStream ms = new MemoryStream(buffer))
        LeaderStrengthS2CPush.Deserialize(ms, instance);
      return instance;
    }

    public static LeaderStrengthS2CPush Deserialize(byte[] buffer, LeaderStrengthS2CPush instance )
    {
      using (MemoryStream ms = new MemoryStream(buffer))
        LeaderStrengthS2CPush.Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// The list is created only when it is null, so reading into an instance that already has
    /// entries appends to them. An empty stream gives an empty list, not null.
    /// </summary>
    public static LeaderStrengthS2CPush Deserialize( Stream stream, LeaderStrengthS2CPush instance )
    {
      if(instance.LeaderStrengthPojos == null)
        instance.LeaderStrengthPojos = new List<LeaderStrengthPojo>();
      while (true)
      {
        int key = stream.ReadByte();
        if (key == -1)
        {
          break;
        }
        switch (key)
        {
          case 10:
            
                        // Entries keep stream order, and duplicates stay as separate items.
                        instance.LeaderStrengthPojos.Add(LeaderStrengthPojo.DeserializeLengthDelimited(stream));
            continue;
        }
        
        // Other keys are decoded in full and skipped by their wire type; field 0 means the stream
        // is corrupt.
        SilentOrbit.ProtocolBuffers.Key keyObj = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
        uint field = keyObj.Field;
        if (field == 0)
          throw new Exception("Invalid field id: 0, something went wrong in the stream");

        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
      }
      return instance;
    }
    
    public static LeaderStrengthS2CPush DeserializeLengthDelimited( Stream stream, LeaderStrengthS2CPush instance )
    {
      if(instance.LeaderStrengthPojos == null)
        instance.LeaderStrengthPojos = new List<LeaderStrengthPojo>();

            // The varint body length plus the position after it gives the absolute end: a length
            // of 12 that leaves Position at 2 ends at 14. A nested read that overshoots throws
            // after the loop.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
      while (stream.Position < limit)
      {
        int key = stream.ReadByte();
        if (key == -1)
          throw new System.IO.EndOfStreamException();

        switch (key)
        {
          case 10:
            
                        instance.LeaderStrengthPojos.Add(LeaderStrengthPojo.DeserializeLengthDelimited(stream));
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
    
    public static LeaderStrengthS2CPush DeserializeLength( Stream stream, int length, LeaderStrengthS2CPush instance )
    {
      if(instance.LeaderStrengthPojos == null)
        instance.LeaderStrengthPojos = new List<LeaderStrengthPojo>();
      // With a length of 0 no key is read, but a null list is still replaced by an empty one.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int key = stream.ReadByte();
        if (key == -1)
          throw new System.IO.EndOfStreamException();

        switch (key)
        {
          case 10:
            
                        instance.LeaderStrengthPojos.Add(LeaderStrengthPojo.DeserializeLengthDelimited(stream));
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
    public static void Serialize( Stream stream, LeaderStrengthS2CPush instance )
    {
      // A null list and an empty list give the same output, no bytes at all, so a null list comes
      // back as an empty one after a round trip.
      if (instance.LeaderStrengthPojos != null)
      {
        foreach (var element in instance.LeaderStrengthPojos)
        {
          stream.WriteByte(10);
          // Each entry goes to a fresh scratch stream to learn its size, because the prefix must
          // come before the body. For example, LeaderId 1 and Strength 2 serialize to 8,1,16,2 (4
          // bytes), so the output is 10,4,8,1,16,2.
          using (var msLeaderStrengthPojos = new MemoryStream())
          {
                        LeaderStrengthPojo.Serialize(msLeaderStrengthPojos, element);
            uint length = (uint)msLeaderStrengthPojos.Length;
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            // Only the first length bytes of the internal array from GetBuffer are data; the rest
            // may be spare capacity.
            stream.Write(msLeaderStrengthPojos.GetBuffer(), 0, (int)length);
          }

        }
      }
    }
    
    /// <summary>
    /// The output has no outer length prefix, so it pairs with Deserialize(byte[]).
    /// </summary>
    public static byte[] SerializeToBytes( LeaderStrengthS2CPush instance )
    {
      using (var ms = new MemoryStream())
      {
        LeaderStrengthS2CPush.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    #endregion

    public List<LeaderStrengthPojo> LeaderStrengthPojos { get; set; }
  }
}
