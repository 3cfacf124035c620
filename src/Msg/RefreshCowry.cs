/*
 * Carries two integers and converts them to and from the protocol-buffer wire format with the
 * SilentOrbit ProtocolParser. The byte-array and single-argument overloads create an instance or a
 * MemoryStream and pass it to three readers. The readers share one field loop and differ only in
 * how they find the end: the end of the stream, a varint length prefix, or a length given by the
 * caller. Readers set only the fields they find, and Serialize always writes both.
 */
namespace Msg
{
  [System.Serializable]
  public class RefreshCowry
  {
      /// <summary>
      /// Field 1 is key 8 and field 2 is key 16, that is, the field number shifted left by three
      /// with varint wire type 0.
      /// </summary>
      public const int LeaderIdFieldID = 1;
      public const int CostTypeFieldID = 2;
      
      public RefreshCowry() {}
      
      /// <summary>
      /// Consumes the stream to its end, so nothing else may follow the message in it.
      /// </summary>
      public static Msg.RefreshCowry Deserialize(System.IO.Stream stream)
      {
          Msg.RefreshCowry instance =  new Msg.RefreshCowry();
          Deserialize(stream, instance);
          return instance;
      }
      
      public static Msg.RefreshCowry DeserializeLengthDelimited(System.IO.Stream stream)
      {
          Msg.RefreshCowry instance =  new Msg.RefreshCowry();
          DeserializeLengthDelimited(stream, instance);
          return instance;
      }
      
      
      public static Msg.RefreshCowry DeserializeLength(System.IO.Stream stream, int length)
      {
          Msg.RefreshCowry instance =  new Msg.RefreshCowry();
          DeserializeLength(stream, length, instance);
          return instance;
      }
      
      public static Msg.RefreshCowry Deserialize(byte[] buffer)
      {
          Msg.RefreshCowry instance =  new Msg.RefreshCowry();
          using(System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
              Deserialize(ms, instance);
          return instance;
      }
      
      /// <summary>
      /// Refills an existing instance; a field missing from the buffer keeps its earlier value.
      /// </summary>
      public static Msg.RefreshCowry Deserialize(byte[] buffer, Msg.RefreshCowry instance)
      {
          using(System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
              Deserialize(ms, instance);
          return instance;
      }
      
      public static Msg.RefreshCowry Deserialize(System.IO.Stream stream, Msg.RefreshCowry instance)
      {
          while (true)
          {
              int keyByte = stream.ReadByte();
              if (keyByte == -1)
              {
                  break;
              }
              // Both known fields have single-byte keys and are matched directly. Each varint is
              // read as 64 bits and cast to int, so only the low 32 bits survive.
              switch (keyByte)
              {
                case 8:
                  instance.LeaderId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                  continue;
                case 16:
                  instance.CostType = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                  continue;
              }
              
              // An unmatched byte starts some other key, and ReadKey completes it. Field 0 is
              // rejected as corrupt input; any other field is skipped by its wire type, so extra
              // fields are tolerated.
              SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
              uint field = key.Field;
              if (field == 0)
                  throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
              
              SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
          }
          
          return instance;
      }
      public static Msg.RefreshCowry DeserializeLengthDelimited(System.IO.Stream stream, Msg.RefreshCowry instance)
      {
        // The prefix length plus the position after the prefix gives the end. For example, a
        // one-byte prefix of 4 read from position 0 gives a limit of 5 for the body 08 01 10 02.
        long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
        limit += stream.Position;
        while (stream.Position < limit)
        {
            int keyByte = stream.ReadByte();
            // End of stream before the limit means the input was cut short.
            if (keyByte == -1)
                throw new global::System.IO.EndOfStreamException();
            switch (keyByte)
            {
              case 8:
                instance.LeaderId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 16:
                instance.CostType = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            }
            
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
        // Fails when the last value overran the declared length.
        if (stream.Position != limit)
            throw new global::System.InvalidOperationException("Read past max limit");
        return instance;
      }
      
      public static Msg.RefreshCowry DeserializeLength(System.IO.Stream stream, int length, Msg.RefreshCowry instance)
      {
        // The length comes from the caller instead of a prefix; reaching end of stream before the
        // limit still throws.
        long limit = stream.Position + length;
        while (stream.Position < limit)
        {
            int keyByte = stream.ReadByte();
            if (keyByte == -1)
                throw new global::System.IO.EndOfStreamException();
            switch (keyByte)
            {
              case 8:
                instance.LeaderId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 16:
                instance.CostType = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            }
            
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
        if (stream.Position != limit)
            throw new global::System.InvalidOperationException("Read past max limit");
        return instance;
      }
      
      public static void Serialize(System.IO.Stream stream, Msg.RefreshCowry instance)
      {
        // Always writes both fields, even when zero, so LeaderId 7 and CostType 0 give 08 07 10
        // 00.
        stream.WriteByte(8);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
        stream.WriteByte(16);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CostType);
      }
      
      public static byte[] SerializeToBytes(Msg.RefreshCowry instance)
      {
          // The result has no length prefix; pair it with Deserialize(byte[]).
          using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
          {
              Serialize(ms, instance);
              return ms.ToArray();
          }
      }
      
      public int LeaderId { get; set; }
      
      public int CostType { get; set; }
  }
}
