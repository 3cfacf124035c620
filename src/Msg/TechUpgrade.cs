/*
 * Encodes and decodes a message with two integer ids, MemberId as field 1 and GroupId as field 3,
 * in protocol buffers wire format. Field number 2 is not used by this type. Stream and byte-array
 * reads run to end of input, while length-bounded reads stop at a byte limit so the message can be
 * embedded in a larger one. Each public method ends in one of the two read loops or in Serialize.
 * Handing in an existing instance updates only the fields present in the input.
 */
namespace Msg
{

	[global::System.Serializable]
	public class TechUpgrade
	{
		public TechUpgrade() { }
		
		/// <summary>科技成员ID</summary>
		public int MemberId
		{
			get;
			set;
		}

		/// <summary>科技组ID</summary>
		public int GroupId
		{
			get;
			set;
		}

		public static TechUpgrade Deserialize(global::System.IO.Stream stream)
		{
			var instance = new TechUpgrade();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static TechUpgrade DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new TechUpgrade();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static TechUpgrade DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new TechUpgrade();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static TechUpgrade Deserialize(byte[] buffer)
		{
			var instance = new TechUpgrade();
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Merges into the caller's instance, so an id missing from the buffer keeps its previous
		/// value.
		/// </summary>
		public static TechUpgrade Deserialize(byte[] buffer, TechUpgrade instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static TechUpgrade Deserialize(global::System.IO.Stream stream, TechUpgrade instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					
					// Key 8 is field 1 as a varint, and the (int) cast keeps the low 32 bits of
					// the decoded value.
					case 8:
					instance.MemberId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
					// Key 24 is field 3 as a varint (3 << 3 | 0); a field 2 in the input falls to
					// default and is skipped.
					case 24:
					instance.GroupId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
						
					default:
						// Keys that need more than one byte, or that carry other wire types, are
						// decoded here so SkipKey knows how many bytes to pass over.
						global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			
			return instance;
		}
	
		public static TechUpgrade DeserializeLengthDelimited(global::System.IO.Stream stream, TechUpgrade instance)
		{
			// The length prefix sits before the message bytes and is consumed here, so
			// DeserializeLength starts counting from the first key.
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static TechUpgrade DeserializeLength(global::System.IO.Stream stream, int length, TechUpgrade instance)
		{
			// A field value that straddles the limit is only noticed after it has been read, when
			// Position > limit triggers the exception.
			long limit = stream.Position + length;
			while (true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					
					case 8:
					instance.MemberId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
					case 24:
					instance.GroupId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
						
					default:
						global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			
			return instance;
		}
	
		public static void Serialize(global::System.IO.Stream stream, TechUpgrade instance)
		{
			// MemberId 7 and GroupId 2 serialize to 08 07 18 02, and both fields are written even
			// when zero.
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MemberId);
			stream.WriteByte(24);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.GroupId);
		}
	
		public static byte[] SerializeToBytes(TechUpgrade instance)
		{
			using(var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public const int MemberIdFieldID = 1;
		/// <summary>
		/// GroupIdFieldID is 3, not 2, matching the key byte 24 used in both read loops and in
		/// Serialize.
		/// </summary>
		public const int GroupIdFieldID = 3;

	}
	
}
