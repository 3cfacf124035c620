/*
 * Converts a message carrying an error code, a success flag, an optional nested Equip, a list of
 * integer ids and a list of nested Material messages to and from the Protocol Buffers wire format.
 * The three parsing loops share one field switch and differ only in how they find the end of the
 * message: end of stream, a varint length prefix, or a length the caller passes. Nested Equip and
 * Material values are delegated to their own DeserializeLengthDelimited and Serialize methods.
 * When writing, each nested message goes into a temporary MemoryStream first, so its byte count is
 * known before the length prefix must be written.
 */
namespace Msg
{
    [global::System.Serializable]
    public class CompositionEquipS2C
    {
        
        /// <summary>
        /// Fields 3 and 5 hold nested messages with wire type 2 (length-delimited), so their keys
        /// are 3*8+2 = 26 and 5*8+2 = 42. Fields 1, 2 and 4 are varints with keys 8, 16 and 32.
        /// </summary>
        public const int ErrCodeFieldID = 1;
        public const int IsSuccessFieldID = 2;
        public const int EquipInfoFieldID = 3;
        public const int EatEquipIdsFieldID = 4;
        public const int EatMaterialsFieldID = 5;
        
        public CompositionEquipS2C() {
        }

        /// <summary>
        /// Parses until end of stream, so the message must be the last thing in the stream.
        /// </summary>
        public static Msg.CompositionEquipS2C Deserialize(global::System.IO.Stream stream)
        {
          Msg.CompositionEquipS2C instance = new Msg.CompositionEquipS2C();
          Deserialize(stream, instance);
          return instance;
        }
  
        /// <summary>
        /// Expects a varint byte count before the fields, as written when this message is nested
        /// inside another.
        /// </summary>
        public static Msg.CompositionEquipS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
          Msg.CompositionEquipS2C instance = new Msg.CompositionEquipS2C();
          DeserializeLengthDelimited(stream, instance);
          return instance;
        }
  
        public static Msg.CompositionEquipS2C DeserializeLength(global::System.IO.Stream stream, int length)
        {
          Msg.CompositionEquipS2C instance = new Msg.CompositionEquipS2C();
          DeserializeLength(stream, length, instance);
          return instance;
        }
        public static Msg.CompositionEquipS2C Deserialize(byte[] buffer)
        {
          Msg.CompositionEquipS2C instance = new Msg.CompositionEquipS2C();
          using (var ms = new global::System.IO.MemoryStream(buffer))
        	Deserialize(ms, instance);
          return instance;
        }
        /// <summary>
        /// Fills the given instance, merging with what it already holds.
        /// </summary>
        public static Msg.CompositionEquipS2C Deserialize(byte[] buffer, Msg.CompositionEquipS2C instance)
        {
          using (var ms = new global::System.IO.MemoryStream(buffer))
        	Deserialize(ms, instance);
          return instance;
        }
  
        /// <summary>
        /// Both lists are created if null and then only appended to, so parsing into a reused
        /// instance adds to the lists it already has.
        /// </summary>
        public static Msg.CompositionEquipS2C Deserialize(global::System.IO.Stream stream, Msg.CompositionEquipS2C instance)
        {
          if(instance.EatEquipIds == null)
            instance.EatEquipIds = new global::System.Collections.Generic.List<int>();
          if(instance.EatMaterials == null)
            instance.EatMaterials = new global::System.Collections.Generic.List<Msg.Material>();
          while (true)
          {
            int num = stream.ReadByte();
            if (num == -1)
              break;
            switch (num)
            {
              case 8:
                // A negative ErrCode arrives as a 64-bit varint and is truncated back to the same
                // int by the cast in an unchecked context.
                instance.ErrCode = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 16:
                instance.IsSuccess = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                continue;
              case 26:
                // A second field 3 merges into the existing Equip instead of replacing it, as
                // Protocol Buffers does for repeated singular message fields.
                if (instance.EquipInfo == null)
                {
                  instance.EquipInfo = Msg.Equip.DeserializeLengthDelimited(stream);
                  continue;
                }
                Msg.Equip.DeserializeLengthDelimited(stream, instance.EquipInfo);
                continue;
              case 32:
                instance.EatEquipIds.Add((int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                continue;
              case 42:
                // Each occurrence of key 42 is a separate Material with its own length prefix, and
                // it is appended as a new element.
                instance.EatMaterials.Add(Msg.Material.DeserializeLengthDelimited(stream));
                continue;
              default:
                // Handles unknown fields and multi-byte keys. ReadKey finishes the key from the
                // byte already consumed, and SkipKey discards its value so parsing can go on.
                global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) num, stream);
                uint field = key.Field;
                // Field 0 cannot occur in valid data, so the stream is not aligned on a key.
                if (field == 0U)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                continue;
            }
          }
          return instance;
        }
  
        public static Msg.CompositionEquipS2C DeserializeLengthDelimited(global::System.IO.Stream stream, Msg.CompositionEquipS2C instance)
        {
          if(instance.EatEquipIds == null)
            instance.EatEquipIds = new global::System.Collections.Generic.List<int>();
          if(instance.EatMaterials == null)
            instance.EatMaterials = new global::System.Collections.Generic.List<Msg.Material>();
          // Reading Position requires a stream that supports it; the limit lies length bytes past
          // the end of the prefix.
          long length = (long) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
          long limit = stream.Position + length;
          while (true)
          {
            // Nested Equip or Material reads can move past the limit too; landing exactly on it is
            // the only clean exit.
            if (stream.Position >= limit)
            {
              if (stream.Position == limit)
                break;
              throw new global::System.InvalidOperationException("Read past max limit");
            }
            int keyByte = stream.ReadByte();
            // End of stream before the limit means the message was truncated.
            if (keyByte == -1)
              throw new global::System.IO.EndOfStreamException();
            switch (keyByte)
            {
              case 8:
                instance.ErrCode = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 16:
                instance.IsSuccess = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                continue;
              case 26:
                if (instance.EquipInfo == null)
                {
                  instance.EquipInfo = Msg.Equip.DeserializeLengthDelimited(stream);
                  continue;
                }
                Msg.Equip.DeserializeLengthDelimited(stream, instance.EquipInfo);
                continue;
              case 32:
                instance.EatEquipIds.Add((int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                continue;
              case 42:
                instance.EatMaterials.Add(Msg.Material.DeserializeLengthDelimited(stream));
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
  
        public static Msg.CompositionEquipS2C DeserializeLength(global::System.IO.Stream stream, int length, Msg.CompositionEquipS2C instance)
        {
          if(instance.EatEquipIds == null)
            instance.EatEquipIds = new global::System.Collections.Generic.List<int>();
          if(instance.EatMaterials == null)
            instance.EatMaterials = new global::System.Collections.Generic.List<Msg.Material>();
          // The caller's length counts from the current position, since no prefix is read here.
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
                instance.ErrCode = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 16:
                instance.IsSuccess = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                continue;
              case 26:
                if (instance.EquipInfo == null)
                {
                  instance.EquipInfo = Msg.Equip.DeserializeLengthDelimited(stream);
                  continue;
                }
                Msg.Equip.DeserializeLengthDelimited(stream, instance.EquipInfo);
                continue;
              case 32:
                instance.EatEquipIds.Add((int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                continue;
              case 42:
                instance.EatMaterials.Add(Msg.Material.DeserializeLengthDelimited(stream));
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
        /// ErrCode and IsSuccess are always written, even when 0 or false. EquipInfo and each list
        /// are written only when not null, and the fields are written in field-number order.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, Msg.CompositionEquipS2C instance)
        {
          stream.WriteByte((byte) 8);
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.ErrCode);
          stream.WriteByte((byte) 16);
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsSuccess);
          if (instance.EquipInfo != null)
          {
            stream.WriteByte((byte) 26);
            // The prefix comes before the payload but its value is the payload size, so the Equip
            // is first serialized separately to measure it. For a 12-byte Equip the output is 1A
            // 0C followed by those 12 bytes.
            using (var ms = new global::System.IO.MemoryStream())
            {
          	  Msg.Equip.Serialize(ms, instance.EquipInfo);
              uint length = (uint) ms.Length;
              global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
              // GetBuffer returns the whole internal array, which is usually longer than the data,
              // so only the first length bytes are copied.
              stream.Write(ms.GetBuffer(), 0, (int) length);
            }
          }
          // Written unpacked, with one key 32 per id rather than a single packed block.
          if (instance.EatEquipIds != null)
          {
            foreach (int eatEquipId in instance.EatEquipIds)
            {
              stream.WriteByte((byte) 32);
              global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) eatEquipId);
            }
          }
          // Each Material gets its own key 42, its own temporary stream and its own length prefix,
          // matching how the reader appends one Material per key.
          if (instance.EatMaterials != null)
          {
            foreach (Msg.Material eatMaterial in instance.EatMaterials)
            {
              stream.WriteByte((byte) 42);
              using (var ms = new global::System.IO.MemoryStream())
              {
          	    Msg.Material.Serialize(ms, eatMaterial);
                uint length = (uint) ms.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                // Copies only the bytes the Material actually occupies from the temporary stream's
                // internal array.
                stream.Write(ms.GetBuffer(), 0, (int) length);
              }
            }
          }
        }
  
        /// <summary>
        /// ToArray copies only the bytes written to the stream.
        /// </summary>
        public static byte[] SerializeToBytes(Msg.CompositionEquipS2C instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        public int ErrCode { get; set; }

        public bool IsSuccess { get; set; }

        /// <summary>
        /// Null until set or until a field 3 is read; while it is null Serialize writes no field 3.
        /// </summary>
        public Msg.Equip EquipInfo { get; set; }

        public global::System.Collections.Generic.List<int> EatEquipIds { get; set; }

        /// <summary>
        /// The Deserialize methods create this list if it is null; Serialize skips it when null,
        /// and the reader then returns an empty list.
        /// </summary>
        public global::System.Collections.Generic.List<Msg.Material> EatMaterials { get; set; }

    }
    
}
