/*
 * Encodes and decodes a protocol-buffers message with two varint integers: LeaderId as field 1 and
 * SkillId as field 2. The public decoding entry points lead into one of three reading loops that
 * differ only in where they stop: at the end of the stream, at a varint length prefix, or at a
 * byte count the caller gives. Decoders fill an instance in place, so a field missing from the
 * input keeps its earlier value. Serialize writes both fields, and SerializeToBytes wraps it to
 * return a byte array.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{	
	[global::System.Serializable]
	public class UpgradeLeaderTalentSkill
	{
		/// <summary>
		/// These are the field numbers. Each key byte below is the field number shifted left by
		/// three, with the wire type in the low bits, so field 1 as a varint is 8 and field 2 is
		/// 16.
		/// </summary>
		public const int LeaderIdFieldID = 1;
		public const int SkillIdFieldID = 2;
		
		public UpgradeLeaderTalentSkill()
		{
		}
		
		
		public int LeaderId { get; set; }
		
		public int SkillId { get; set; }
		
		public static UpgradeLeaderTalentSkill Deserialize(Stream stream)
		{
			UpgradeLeaderTalentSkill instance = new UpgradeLeaderTalentSkill();
			Deserialize(stream, instance);
			return instance;
		}

        public static UpgradeLeaderTalentSkill DeserializeLengthDelimited(Stream stream)
        {
            UpgradeLeaderTalentSkill instance = new UpgradeLeaderTalentSkill();
            UpgradeLeaderTalentSkill.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static UpgradeLeaderTalentSkill DeserializeLength(Stream stream, int length)
        {
            UpgradeLeaderTalentSkill instance = new UpgradeLeaderTalentSkill();
            UpgradeLeaderTalentSkill.DeserializeLength(stream, length, instance);
            return instance;
        }
		
		public static UpgradeLeaderTalentSkill Deserialize(byte[] buffer)
		{
			UpgradeLeaderTalentSkill instance = new UpgradeLeaderTalentSkill();
			using(MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

        public static UpgradeLeaderTalentSkill Deserialize(byte[] buffer, UpgradeLeaderTalentSkill instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }   
		
		/// <summary>
		/// Reads keys until ReadByte returns -1, so the message must run to the end of the stream.
		/// A repeated field overwrites the earlier value.
		/// </summary>
		public static UpgradeLeaderTalentSkill Deserialize(Stream stream, UpgradeLeaderTalentSkill instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch(keyByte)
			    {
				    // This is the fast path for one-byte keys. The varint is cast down to int, so
				    // a negative id written as ten bytes comes back unchanged: -1 is written as
				    // 0xFFFFFFFFFFFFFFFF and truncates back to -1.
				    case 8:
					    instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
					    continue;
				    case 16:
					    instance.SkillId = (int)ProtocolParser.ReadUInt64(stream);
					    continue;
				}
				
			    // Any other key is parsed in full, since it may span several bytes, and its value
			    // is skipped. Field number 0 cannot occur in a valid key.
			    var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public static UpgradeLeaderTalentSkill DeserializeLengthDelimited(Stream stream, UpgradeLeaderTalentSkill instance)
		{
			// The varint prefix counts bytes from the position after it, so the stream must
			// support Position. A prefix of 0 reads nothing.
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
						instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.SkillId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that crosses the declared end leaves Position beyond it, and that case is
			// rejected here.
			if (stream.Position != length)
				throw new System.InvalidOperationException("Read past max limit");
			return instance;
		}

        public static UpgradeLeaderTalentSkill DeserializeLength(Stream stream, int length, UpgradeLeaderTalentSkill instance)
        {
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();

                switch (keyByte)
                {

                    case 8:
                        instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.SkillId = (int)ProtocolParser.ReadUInt64(stream);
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
		
		
		
		/// <summary>
		/// Both fields are written even when zero. For example, LeaderId 5 and SkillId 300 give 08
		/// 05 10 AC 02.
		/// </summary>
		public static void Serialize(Stream stream, UpgradeLeaderTalentSkill instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.SkillId);
		}
		
    	public static byte[] SerializeToBytes(UpgradeLeaderTalentSkill instance)
    	{
    		using(var ms = new MemoryStream())
    		{
    			Serialize(ms, instance);
				return ms.ToArray();
    		}
    	}
    }
	
}
