/*
 * Reads and writes a protobuf message that holds one nested GhostMonster in field 4, using the
 * SilentOrbit parser for varints and for skipping fields it does not know. Each public Deserialize
 * overload builds or takes an instance and passes it to one of three loops. The loops end at end
 * of stream, after a leading varint length, or after a length the caller passes in. The nested
 * message is read through GhostMonster.DeserializeLengthDelimited, so it reads its own length
 * prefix. Serialize writes the nested message to memory first to learn its size.
 */
using System;
using System.IO;

namespace Msg
{
  [Serializable]
  public class GhostMonsterChangeS2CPush
  {
    /// <summary>
    /// The wire key 34 used below is this field number shifted left by three and ORed with wire
    /// type 2 (length-delimited): 4 &lt;&lt; 3 | 2 = 34.
    /// </summary>
    public const int GhostMonsterFieldID = 4;
    
    
    #region Static serializer methods
    public static GhostMonsterChangeS2CPush Deserialize( Stream stream )
    {
      GhostMonsterChangeS2CPush instance = new GhostMonsterChangeS2CPush();
      GhostMonsterChangeS2CPush.Deserialize(stream, instance);
      return instance;
    }
    
    public static GhostMonsterChangeS2CPush DeserializeLengthDelimited( Stream stream )
    {
      GhostMonsterChangeS2CPush instance = new GhostMonsterChangeS2CPush();
      GhostMonsterChangeS2CPush.DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static GhostMonsterChangeS2CPush DeserializeLength( Stream stream, int length )
    {
      GhostMonsterChangeS2CPush instance = new GhostMonsterChangeS2CPush();
      GhostMonsterChangeS2CPush.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GhostMonsterChangeS2CPush Deserialize( byte[] buffer )
    {
      GhostMonsterChangeS2CPush instance = new GhostMonsterChangeS2CPush();
      using (MemoryStream ms = new MemoryStream(buffer))
        GhostMonsterChangeS2CPush.Deserialize(ms, instance);
      return instance;
    }

    public static GhostMonsterChangeS2CPush Deserialize(byte[] buffer, GhostMonsterChangeS2CPush instance )
    {
      using (MemoryStream ms = new MemoryStream(buffer))
        GhostMonsterChangeS2CPush.Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Reads until ReadByte reports end of stream, so the stream must hold exactly this one
    /// message; any bytes after it would be parsed as more fields.
    /// </summary>
    public static GhostMonsterChangeS2CPush Deserialize( Stream stream, GhostMonsterChangeS2CPush instance )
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
          case 34:
                        // If the instance already has a GhostMonster, the bytes are read into that
                        // existing object through the instance overload, and no new one is
                        // created.
                        if (instance.GhostMonster == null)
                          instance.GhostMonster = GhostMonster.DeserializeLengthDelimited(stream);
                        else
                          GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
            continue;
        }
        
        // Passes the first byte, already read, to ReadKey so it can finish decoding a key that may
        // span several bytes. Field 0 is never valid protobuf, so it signals a misaligned or
        // corrupt stream. Any other unmatched field is skipped by its wire type.
        SilentOrbit.ProtocolBuffers.Key keyObj = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
        uint field = keyObj.Field;
        if (field == 0)
          throw new Exception("Invalid field id: 0, something went wrong in the stream");

        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
      }
      return instance;
    }
    
    public static GhostMonsterChangeS2CPush DeserializeLengthDelimited( Stream stream, GhostMonsterChangeS2CPush instance )
    {

            // The varint prefix is the body size in bytes, and adding Position turns it into an
            // absolute end offset. For example, a prefix of 5 that leaves Position at 3 gives a
            // limit of 8. The stream must support Position.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
      while (stream.Position < limit)
      {
        int key = stream.ReadByte();
        if (key == -1)
          throw new System.IO.EndOfStreamException();

        switch (key)
        {
          case 34:
                        if (instance.GhostMonster == null)
                          instance.GhostMonster = GhostMonster.DeserializeLengthDelimited(stream);
                        else
                          GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
            continue;
        }
        
        SilentOrbit.ProtocolBuffers.Key keyObj = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
        uint field = keyObj.Field;
        if (field == 0)
          throw new Exception("Invalid field id: 0, something went wrong in the stream");

        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
      }

      // If a nested read or a skip ran beyond the declared end, Position is above limit, and that
      // is reported here.
      if (stream.Position != limit)
        throw new InvalidOperationException("Read past max limit");
      return instance;
    }
    
    public static GhostMonsterChangeS2CPush DeserializeLength( Stream stream, int length, GhostMonsterChangeS2CPush instance )
    {
      // The caller gives the body length instead of a prefix; with 0 the loop never runs and the
      // instance comes back untouched.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int key = stream.ReadByte();
        if (key == -1)
          throw new System.IO.EndOfStreamException();

        switch (key)
        {
          case 34:
                        if (instance.GhostMonster == null)
                          instance.GhostMonster = GhostMonster.DeserializeLengthDelimited(stream);
                        else
                          GhostMonster.DeserializeLengthDelimited(stream, instance.GhostMonster);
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
    public static void Serialize( Stream stream, GhostMonsterChangeS2CPush instance )
    {
      // GhostMonster is required: a null value throws before any byte is written, so no partial
      // message reaches the stream.
      if(instance.GhostMonster == null)
        throw new ArgumentNullException("GhostMonster", "Required by proto specification.");
            stream.WriteByte(34);
                        // The nested message goes to a scratch stream first, because its length
                        // prefix must come before it and is only known once it is serialized.
                        using (var msGhostMonster = new MemoryStream())
                        {
                GhostMonster.Serialize(msGhostMonster, instance.GhostMonster);
            uint length = (uint)msGhostMonster.Length;
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            // GetBuffer exposes the internal array, which can be longer than the data, so only the
            // first length bytes are written.
            stream.Write(msGhostMonster.GetBuffer(), 0, (int)length);
                        }
    }
    
    /// <summary>
    /// The output has no outer length prefix, so it pairs with Deserialize(byte[]) rather than
    /// DeserializeLengthDelimited.
    /// </summary>
    public static byte[] SerializeToBytes( GhostMonsterChangeS2CPush instance )
    {
      using (var ms = new MemoryStream())
      {
        GhostMonsterChangeS2CPush.Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    #endregion

    public GhostMonster GhostMonster { get; set; }
  }
}
