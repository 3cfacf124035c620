/*
 * Reads and writes a protobuf message of two int32 varints: LeaderId in field 1 and Strength in
 * field 2. Public overloads build or take an instance and feed one of three loops. The loops
 * differ only in where the message ends: at end of stream, after a leading varint length, or after
 * a length passed in. Each loop matches the one-byte keys 8 and 16 directly and passes any other
 * key to the SilentOrbit parser, which skips it. Serialize writes both fields every time, even
 * when they are zero.
 */
using System;
using System.IO;

namespace Msg
{
  [Serializable]
  public class LeaderStrengthPojo
  {
    /// <summary>
    /// With varint wire type 0, field 1 gives key 1 &lt;&lt; 3 | 0 = 8 and field 2 gives 16.
    /// </summary>
    public const int LeaderIdFieldID = 1;
    public const int StrengthFieldID = 2;
    
    
    #region Static serializer methods
    public static LeaderStrengthPojo Deserialize( Stream stream )
    {
      LeaderStrengthPojo instance = new LeaderStrengthPojo();
      LeaderStrengthPojo.Deserialize(stream, instance);
      return instance;
    }
    
    public static LeaderStrengthPojo DeserializeLengthDelimited( Stream stream )
    {
      LeaderStrengthPojo instance = new LeaderStrengthPojo();
      LeaderStrengthPojo.DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static LeaderStrengthPojo DeserializeLength( Stream stream, int length )
    {
      LeaderStrengthPojo instance = new LeaderStrengthPojo();
      LeaderStrengthPojo.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static LeaderStrengthPojo Deserialize( byte[] buffer )
    {
      LeaderStrengthPojo instance = new LeaderStrengthPojo();
      using (MemoryStream ms = new MemoryStream(buffer))
        LeaderStrengthPojo.Deserialize(ms, instance);
      return instance;
    }

    public static LeaderStrengthPojo Deserialize(byte[] buffer, LeaderStrengthPojo instance )
    {
      using (MemoryStream ms = new MemoryStream(buffer))
        LeaderStrengthPojo.Deserialize(ms, instance);
      return instance;
    }
    
    public static LeaderStrengthPojo Deserialize( Stream stream, LeaderStrengthPojo instance )
    {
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

                        // Ints travel as 64-bit varints. Serialize casts to ulong, which
                        // sign-extends a negative value, and the (int) cast here keeps only the
                        // low 32 bits, which restores it. For example, -1 is written as
                        // 0xFFFFFFFFFFFFFFFF (ten varint bytes) and read back as -1.
                        instance.LeaderId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:

                        // A repeated key overwrites the earlier value, so the last occurrence in
                        // the stream wins.
                        instance.Strength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
        }
        
        // Any key not matched above is decoded in full from its first byte and skipped by its wire
        // type; field number 0 is rejected as corruption.
        SilentOrbit.ProtocolBuffers.Key keyObj = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
        uint field = keyObj.Field;
        if (field == 0)
          throw new Exception("Invalid field id: 0, something went wrong in the stream");

        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
      }
      return instance;
    }
    
    public static LeaderStrengthPojo DeserializeLengthDelimited( Stream stream, LeaderStrengthPojo instance )
    {

            // LeaderStrengthS2CPush reads each list entry through this overload. The leading
            // varint gives the body length, so a length of 4 that leaves Position at 10 gives a
            // limit of 14, and an overrun is reported after the loop.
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

                        instance.LeaderId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:

                        instance.Strength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    
    public static LeaderStrengthPojo DeserializeLength( Stream stream, int length, LeaderStrengthPojo instance )
    {
      // The caller gives the body length; with 0 the loop is skipped and the instance comes back
      // unchanged.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int key = stream.ReadByte();
        if (key == -1)
          throw new System.IO.EndOfStreamException();

        switch (key)
        {
          case 8:

                        instance.LeaderId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:

                        instance.Strength = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    public static void Serialize( Stream stream, LeaderStrengthPojo instance )
    {
            // No length prefix is written here; callers that nest this message add one, as
            // LeaderStrengthS2CPush does.
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);

            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Strength);
    }
    
    /// <summary>
    /// Returns exactly the serialized bytes with no outer length prefix, which suits
    /// Deserialize(byte[]).
    /// </summary>
    public static byte[] SerializeToBytes( LeaderStrengthPojo instance )
    {
      using (var ms = new MemoryStream())
      {
        LeaderStrengthPojo.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    #endregion

    public int LeaderId { get; set; }

    public int Strength { get; set; }
  }
}
