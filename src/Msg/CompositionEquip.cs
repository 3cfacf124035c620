/*
 * Converts one message of an Id, a list of integer ids and a money flag to and from the Protocol
 * Buffers wire format through the SilentOrbit ProtocolParser helpers. The byte-array and stream
 * overloads all create or take an instance and hand it to one of three parsing loops. Those loops
 * differ only in where they stop: at end of stream, at a length read from a varint prefix, or at a
 * length the caller passes. Serialize writes the same three fields back, and SerializeToBytes
 * wraps it in a MemoryStream.
 */
namespace Msg
{
    [global::System.Serializable]
    public class CompositionEquip
    {
        
        /// <summary>
        /// Each key byte matched below is the field number shifted left three bits plus the varint
        /// wire type 0, so field 1 is 8, field 2 is 16 and field 3 is 24.
        /// </summary>
        public const int IdFieldID = 1;
        public const int EatEquipIdsFieldID = 2;
        public const int IsMoneyFieldID = 3;
        
        public CompositionEquip() {
        }

        /// <summary>
        /// Parses until ReadByte reports end of stream, so the message must be the last thing left
        /// in the stream.
        /// </summary>
        public static Msg.CompositionEquip Deserialize(global::System.IO.Stream stream)
        {
          Msg.CompositionEquip instance = new Msg.CompositionEquip();
          Deserialize(stream, instance);
          return instance;
        }
  
        /// <summary>
        /// Expects a varint byte count before the fields, as written when this message is nested
        /// inside another.
        /// </summary>
        public static Msg.CompositionEquip DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
          Msg.CompositionEquip instance = new Msg.CompositionEquip();
          DeserializeLengthDelimited(stream, instance);
          return instance;
        }
  
        /// <summary>
        /// The caller supplies the byte count and no prefix is read, so the stream must already be
        /// positioned at the first key.
        /// </summary>
        public static Msg.CompositionEquip DeserializeLength(global::System.IO.Stream stream, int length)
        {
          Msg.CompositionEquip instance = new Msg.CompositionEquip();
          DeserializeLength(stream, length, instance);
          return instance;
        }
        /// <summary>
        /// The whole buffer is parsed as one message, because the MemoryStream ends where the
        /// buffer ends.
        /// </summary>
        public static Msg.CompositionEquip Deserialize(byte[] buffer)
        {
          Msg.CompositionEquip instance = new Msg.CompositionEquip();
          using (var ms = new global::System.IO.MemoryStream(buffer))
        	Deserialize(ms, instance);
          return instance;
        }
        /// <summary>
        /// Parses into the given instance rather than a new one, so fields already set on it are
        /// merged with the buffer's contents.
        /// </summary>
        public static Msg.CompositionEquip Deserialize(byte[] buffer, Msg.CompositionEquip instance)
        {
          using (var ms = new global::System.IO.MemoryStream(buffer))
        	Deserialize(ms, instance);
          return instance;
        }
  
        /// <summary>
        /// Fields may repeat: a later Id or IsMoney overwrites an earlier one, but each EatEquipIds
        /// entry is appended, so reusing an instance keeps its old ids.
        /// </summary>
        public static Msg.CompositionEquip Deserialize(global::System.IO.Stream stream, Msg.CompositionEquip instance)
        {
          if(instance.EatEquipIds == null)
            instance.EatEquipIds = new global::System.Collections.Generic.List<int>();
          while (true)
          {
            // End of stream is the only normal exit; a truncated value inside a field is left to
            // the parser's read calls.
            int num = stream.ReadByte();
            if (num == -1)
              break;
            switch (num)
            {
              case 8:
                // A negative Id was written as a 64-bit varint, so the cast back truncates it to
                // the original value in an unchecked context: -1 is read as 0xFFFFFFFFFFFFFFFF and
                // becomes -1 again.
                instance.Id = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 16:
                instance.EatEquipIds.Add((int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                continue;
              case 24:
                instance.IsMoney = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                continue;
              default:
                // Reached for unknown fields, other wire types and keys longer than one byte;
                // ReadKey is given the byte already consumed so it can finish decoding the key.
                global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) num, stream);
                uint field = key.Field;
                // Field number 0 is never valid in Protocol Buffers, so it means the stream is not
                // aligned on a key.
                if (field == 0U)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                // SkipKey discards the value according to its wire type, so fields this class does
                // not know are skipped instead of stopping the parse.
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                continue;
            }
          }
          return instance;
        }
  
        public static Msg.CompositionEquip DeserializeLengthDelimited(global::System.IO.Stream stream, Msg.CompositionEquip instance)
        {
          if(instance.EatEquipIds == null)
            instance.EatEquipIds = new global::System.Collections.Generic.List<int>();
          // Reading Position requires a stream that supports it. If the prefix is read at position
          // 10, Position becomes 11 and the limit is 11 + length.
          long length = (long) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
          long limit = stream.Position + length;
          while (true)
          {
            // Landing exactly on the limit ends the message; being beyond it means the last field
            // ran over the declared length.
            if (stream.Position >= limit)
            {
              if (stream.Position == limit)
                break;
              throw new global::System.InvalidOperationException("Read past max limit");
            }
            int keyByte = stream.ReadByte();
            // Running out of data before the limit means the message was cut short, so this is an
            // error here rather than a normal end.
            if (keyByte == -1)
              throw new global::System.IO.EndOfStreamException();
            switch (keyByte)
            {
              case 8:
                instance.Id = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 16:
                instance.EatEquipIds.Add((int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                continue;
              case 24:
                instance.IsMoney = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                continue;
              default:
                global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                uint field = key.Field;
                if (field == 0U)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                continue;
            }
          }
          return instance;
        }
  
        public static Msg.CompositionEquip DeserializeLength(global::System.IO.Stream stream, int length, Msg.CompositionEquip instance)
        {
          if(instance.EatEquipIds == null)
            instance.EatEquipIds = new global::System.Collections.Generic.List<int>();
          // The limit counts from the current position, because this overload reads no length
          // prefix.
          long num = stream.Position + (long) length;
          while (true)
          {
            if (stream.Position >= num)
            {
              if (stream.Position == num)
                break;
              throw new global::System.InvalidOperationException("Read past max limit");
            }
            int keyByte = stream.ReadByte();
            if (keyByte == -1)
              throw new global::System.IO.EndOfStreamException();
            switch (keyByte)
            {
              case 8:
                instance.Id = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 16:
                instance.EatEquipIds.Add((int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                continue;
              case 24:
                instance.IsMoney = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                continue;
              default:
                global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                uint field = key.Field;
                if (field == 0U)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                continue;
            }
          }
          return instance;
        }
  
        /// <summary>
        /// Id and IsMoney are always written, even when 0 or false. For Id 5, ids [7, 9] and
        /// IsMoney true the output is 08 05 10 07 10 09 18 01.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, Msg.CompositionEquip instance)
        {
          stream.WriteByte((byte) 8);
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.Id);
          // A null list writes nothing, and the reader creates an empty list, so null and empty
          // both come back as empty; each id gets its own key.
          if (instance.EatEquipIds != null)
          {
            foreach (int eatEquipId in instance.EatEquipIds)
            {
              stream.WriteByte((byte) 16);
              global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) eatEquipId);
            }
          }
          stream.WriteByte((byte) 24);
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsMoney);
        }
  
        /// <summary>
        /// ToArray returns only the bytes written, not the stream's whole internal buffer.
        /// </summary>
        public static byte[] SerializeToBytes(Msg.CompositionEquip instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        public int Id { get; set; }

        /// <summary>
        /// Null until set or until one of the Deserialize methods creates it; Serialize tolerates
        /// null.
        /// </summary>
        public global::System.Collections.Generic.List<int> EatEquipIds { get; set; }

        public bool IsMoney { get; set; }

    }
    
}
