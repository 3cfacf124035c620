/*
 * Encodes and decodes a reply message with an integer ErrCode as field 1 and two nested messages:
 * Leader as field 2 and Material as field 3. Its three decoding loops work like the request type's
 * and differ only in their stop condition. Nested fields are handed to the LeaderInfo and Material
 * readers with the stream positioned at each field's length prefix. Serialize always writes
 * ErrCode, refuses a null Leader and writes Material only when it is set, buffering each nested
 * message first so its length can be written ahead of it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{	
	[global::System.Serializable]
	public class UpgradeLeaderTalentSkillS2C
	{
		/// <summary>
		/// The key bytes are 8 (field 1, varint), 18 (field 2, length-delimited) and 26 (field 3,
		/// length-delimited).
		/// </summary>
		public const int ErrCodeFieldID = 1;
		public const int LeaderFieldID = 2;
		public const int MaterialFieldID = 3;
		
		public UpgradeLeaderTalentSkillS2C()
		{
		}
		
		
		public int ErrCode { get; set; }
		
		public LeaderInfo Leader { get; set; }
		
		public Material Material { get; set; }
		
		public static UpgradeLeaderTalentSkillS2C Deserialize(Stream stream)
		{
			UpgradeLeaderTalentSkillS2C instance = new UpgradeLeaderTalentSkillS2C();
			Deserialize(stream, instance);
			return instance;
		}

        public static UpgradeLeaderTalentSkillS2C DeserializeLengthDelimited(Stream stream)
        {
            UpgradeLeaderTalentSkillS2C instance = new UpgradeLeaderTalentSkillS2C();
            UpgradeLeaderTalentSkillS2C.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static UpgradeLeaderTalentSkillS2C DeserializeLength(Stream stream, int length)
        {
            UpgradeLeaderTalentSkillS2C instance = new UpgradeLeaderTalentSkillS2C();
            UpgradeLeaderTalentSkillS2C.DeserializeLength(stream, length, instance);
            return instance;
        }
		
		public static UpgradeLeaderTalentSkillS2C Deserialize(byte[] buffer)
		{
			UpgradeLeaderTalentSkillS2C instance = new UpgradeLeaderTalentSkillS2C();
			using(MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

        public static UpgradeLeaderTalentSkillS2C Deserialize(byte[] buffer, UpgradeLeaderTalentSkillS2C instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }   
		
		/// <summary>
		/// Stops only when ReadByte returns -1, so the message must end where the stream ends.
		/// </summary>
		public static UpgradeLeaderTalentSkillS2C Deserialize(Stream stream, UpgradeLeaderTalentSkillS2C instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch(keyByte)
			    {
				    case 8:
					    // ErrCode is cast from the 64-bit varint, so a negative code written as
					    // ten bytes truncates back to its original value.
					    instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					    continue;
				    // A second occurrence of field 2 is read into the existing Leader object
				    // rather than a new one, so fields that the later copy does not contain keep
				    // their earlier values.
				    case 18:
						if (instance.Leader == null)
							instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
						else
							LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
					    continue;
				    case 26:
						if (instance.Material == null)
							instance.Material = Msg.Material.DeserializeLengthDelimited(stream);
						else
							Msg.Material.DeserializeLengthDelimited(stream, instance.Material);
					    continue;
				}
				
			    // Keys for fields this class does not handle are read in full and their values
			    // skipped. Field number 0 cannot occur in a valid key.
			    var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public static UpgradeLeaderTalentSkillS2C DeserializeLengthDelimited(Stream stream, UpgradeLeaderTalentSkillS2C instance)
		{
			// The varint prefix gives the byte count that follows it. Adding Position turns it
			// into an absolute end, which requires a seekable stream.
			long length = ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
					
				switch(keyByte)
				{
				
					case 8:
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if (instance.Leader == null)
							instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
						else
							LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
						continue;
					case 26:
						if (instance.Material == null)
							instance.Material = Msg.Material.DeserializeLengthDelimited(stream);
						else
							Msg.Material.DeserializeLengthDelimited(stream, instance.Material);
						continue;
				}
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			// A nested message or varint that runs past the end leaves Position beyond the limit
			// and is rejected here.
			if (stream.Position != length)
				throw new System.InvalidOperationException("Read past max limit");
			return instance;
		}

        public static UpgradeLeaderTalentSkillS2C DeserializeLength(Stream stream, int length, UpgradeLeaderTalentSkillS2C instance)
        {
            // Works like the length-prefixed form, but the caller supplies the byte count and no
            // prefix is read.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();

                switch (keyByte)
                {

                    case 8:
                        instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if (instance.Leader == null)
                            instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
                        else
                            LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                        continue;
                    case 26:
                        if (instance.Material == null)
                            instance.Material = Msg.Material.DeserializeLengthDelimited(stream);
                        else
                            Msg.Material.DeserializeLengthDelimited(stream, instance.Material);
                        continue;
                }

                var key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

                ProtocolParser.SkipKey(stream, key);
            }
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
		
		
		
		public static void Serialize(Stream stream, UpgradeLeaderTalentSkillS2C instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            // This check runs after ErrCode has been written, so a throw here leaves a partial
            // message in the stream.
            if (instance.Leader == null)
                throw new ArgumentNullException("Leader", "Required by proto specification.");
			stream.WriteByte(18);
			// The nested message is written to a scratch stream first, because its byte length
			// must come before its body.
			using(var ms = new MemoryStream())
			{
				LeaderInfo.Serialize(ms, instance.Leader);
				uint length = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer can be larger than the bytes written, so only the first length bytes
				// are copied. For a 12-byte Leader the output is 18, 0C and then those 12 bytes.
				stream.Write(ms.GetBuffer(), 0, (int)length);
			}
			// Material is optional: when it is null, no key or length is written.
			if (instance.Material != null)
			{
				stream.WriteByte(26);
				using(var ms = new MemoryStream())
				{
					Msg.Material.Serialize(ms, instance.Material);
					uint length = (uint)ms.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(ms.GetBuffer(), 0, (int)length);
				}
			}
		}
		
    	/// <summary>
    	/// ToArray returns only the written bytes, without spare buffer capacity.
    	/// </summary>
    	public static byte[] SerializeToBytes(UpgradeLeaderTalentSkillS2C instance)
    	{
    		using(var ms = new MemoryStream())
    		{
    			Serialize(ms, instance);
				return ms.ToArray();
    		}
    	}
    }
	
}
