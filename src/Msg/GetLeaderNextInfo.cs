/*
 * Holds four integer values and converts them to and from the protocol-buffer wire format with the
 * SilentOrbit ProtocolParser helpers. The byte-array and single-argument stream overloads create
 * an instance or a MemoryStream and forward to three readers. The three readers differ only in how
 * they find the message end: the end of the stream, a varint length prefix, or a length given by
 * the caller. Every reader only assigns the properties it finds, so fields missing from the input
 * keep whatever the instance already held. Serialize writes every field unconditionally, and
 * SerializeToBytes wraps it in a MemoryStream.
 */
namespace Msg
{
    [System.Serializable]
  public class GetLeaderNextInfo
  {
      /// <summary>
      /// Field numbers used in the wire keys. Each key byte below is the field number shifted left
      /// three bits with wire type 0 (varint) in the low bits, so field 1 gives 8 and field 4 gives
      /// 32.
      /// </summary>
      public const int LeaderIdFieldID = 1;
      public const int LevelFieldID = 2;
      public const int StarFieldID = 3;
      public const int AdvanceLvFieldID = 4;
      public GetLeaderNextInfo() {}
      
      /// <summary>
      /// Reads until the end of the stream, so the stream must hold exactly this one message, with
      /// no trailing data and no length prefix.
      /// </summary>
      public static Msg.GetLeaderNextInfo Deserialize(System.IO.Stream stream)
      {
          Msg.GetLeaderNextInfo instance =  new Msg.GetLeaderNextInfo();
          Deserialize(stream, instance);
          return instance;
      }
      
      public static Msg.GetLeaderNextInfo DeserializeLengthDelimited(System.IO.Stream stream)
      {
          Msg.GetLeaderNextInfo instance =  new Msg.GetLeaderNextInfo();
          DeserializeLengthDelimited(stream, instance);
          return instance;
      }
      
      
      public static Msg.GetLeaderNextInfo DeserializeLength(System.IO.Stream stream, int length)
      {
          Msg.GetLeaderNextInfo instance =  new Msg.GetLeaderNextInfo();
          DeserializeLength(stream, length, instance);
          return instance;
      }
      
      /// <summary>
      /// Wraps the buffer in a MemoryStream and reads to its end, so the whole array is treated as
      /// one unprefixed message.
      /// </summary>
      public static Msg.GetLeaderNextInfo Deserialize(byte[] buffer)
      {
          Msg.GetLeaderNextInfo instance =  new Msg.GetLeaderNextInfo();
          using(System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
              Deserialize(ms, instance);
          return instance;
      }
      
      /// <summary>
      /// Fills an instance supplied by the caller so one object can be reused; properties absent
      /// from the buffer are left unchanged.
      /// </summary>
      public static Msg.GetLeaderNextInfo Deserialize(byte[] buffer, Msg.GetLeaderNextInfo instance)
      {
          using(System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
              Deserialize(ms, instance);
          return instance;
      }
      
      public static Msg.GetLeaderNextInfo Deserialize(System.IO.Stream stream, Msg.GetLeaderNextInfo instance)
      {
          while (true)
          {
              // A result of -1 means end of stream, which is the only normal way out of this loop.
              int keyByte = stream.ReadByte();
              if (keyByte == -1)
              {
                  break;
              }
              // Single-byte keys of the four known fields are matched directly. Each value is read
              // as a 64-bit varint and cast to int, keeping the low 32 bits, so a negative value
              // written as a ten-byte varint comes back as the same int (for example -1).
              switch (keyByte)
              {
                case 8:
                  instance.LeaderId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                  continue;
                case 16:
                  instance.Level = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                  continue;
                case 24:
                  instance.Star = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                  continue;
                case 32:
                  instance.AdvanceLv = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                  continue;
              }
              
              // Any other byte starts the key of an unknown field, a multi-byte key or another
              // wire type; ReadKey finishes decoding it from the stream.
              SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
              uint field = key.Field;
              // Field number 0 is not valid in the wire format, so it signals corrupt or
              // misaligned input.
              if (field == 0)
                  throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
              
              // Unknown fields are skipped according to their wire type, so input that carries
              // extra fields still parses.
              SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
          }
          
          return instance;
      }
      public static Msg.GetLeaderNextInfo DeserializeLengthDelimited(System.IO.Stream stream, Msg.GetLeaderNextInfo instance)
      {
        // The varint prefix gives the body length, and adding the position after the prefix yields
        // an absolute end. For example, a prefix of 4 that ends at position 10 gives a limit of
        // 14. This needs a stream that reports Position.
        long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
        limit += stream.Position;
        while (stream.Position < limit)
        {
            int keyByte = stream.ReadByte();
            // Inside a bounded body, reaching end of stream before the limit means the input was
            // cut short, unlike the unbounded reader, where it ends the message.
            if (keyByte == -1)
                throw new global::System.IO.EndOfStreamException();
            switch (keyByte)
            {
              case 8:
                instance.LeaderId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 16:
                instance.Level = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 24:
                instance.Star = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 32:
                instance.AdvanceLv = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            }
            
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
        // A value that ran past the limit leaves Position beyond it. The loop exits in that case,
        // but this check rejects the message.
        if (stream.Position != limit)
            throw new global::System.InvalidOperationException("Read past max limit");
        return instance;
      }
      
      public static Msg.GetLeaderNextInfo DeserializeLength(System.IO.Stream stream, int length, Msg.GetLeaderNextInfo instance)
      {
        // Same bounded loop as the length-delimited reader, but the caller supplies the body
        // length instead of the reader taking it from a prefix.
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
                instance.Level = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 24:
                instance.Star = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 32:
                instance.AdvanceLv = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
      
      /// <summary>
      /// Writes each field as a key byte plus a varint, zeros included, so LeaderId 5 with the
      /// others at 0 produces 08 05 10 00 18 00 20 00. Negative ints are cast to ulong and take ten
      /// bytes.
      /// </summary>
      public static void Serialize(System.IO.Stream stream, Msg.GetLeaderNextInfo instance)
      {
        stream.WriteByte(8);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
        stream.WriteByte(16);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
        stream.WriteByte(24);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Star);
        stream.WriteByte(32);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AdvanceLv);
      }
      
      /// <summary>
      /// ToArray copies only the written bytes, so the result is exactly the message with no length
      /// prefix; read it back with Deserialize(byte[]).
      /// </summary>
      public static byte[] SerializeToBytes(Msg.GetLeaderNextInfo instance)
      {
          using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
          {
              Serialize(ms, instance);
              return ms.ToArray();
          }
      }
      
      public int LeaderId { get; set; }
      
      public int Level { get; set; }
      
      public int Star { get; set; }
      
      public int AdvanceLv { get; set; }
  }
}
