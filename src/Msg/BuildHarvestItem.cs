/*
 * Holds a single integer id and converts it to and from the protocol buffers wire format, where it
 * travels as field 1 encoded as a varint. The stream and byte-array Deserialize overloads read
 * until the input ends. The DeserializeLength and DeserializeLengthDelimited forms stop at a byte
 * limit, so the message can sit inside a larger stream. Every public read ends in one of the two
 * read loops, and passing an existing instance merges into it instead of starting fresh. Serialize
 * and SerializeToBytes are the write side and always emit the id, even when it is zero.
 */
namespace Msg
{

	[global::System.Serializable]
	public class BuildHarvestItem
	{
		public BuildHarvestItem() { }
		
		/// <summary>建筑id</summary>
		public int BuildId
		{
			get;
			set;
		}

		public static BuildHarvestItem Deserialize(global::System.IO.Stream stream)
		{
			var instance = new BuildHarvestItem();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static BuildHarvestItem DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new BuildHarvestItem();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static BuildHarvestItem DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new BuildHarvestItem();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static BuildHarvestItem Deserialize(byte[] buffer)
		{
			var instance = new BuildHarvestItem();
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Fills the given instance rather than a new one, so a buffer that lacks field 1 leaves
		/// the earlier BuildId in place.
		/// </summary>
		public static BuildHarvestItem Deserialize(byte[] buffer, BuildHarvestItem instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static BuildHarvestItem Deserialize(global::System.IO.Stream stream, BuildHarvestItem instance)
		{
			while (true)
			{
				// End of stream here is the normal way out, so this overload consumes everything
				// left in the stream and cannot be used for a message followed by other data.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					
					// Key byte 8 is (field 1 << 3) | wire type 0, a varint.
					case 8:
					instance.BuildId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
						
					default:
						// Any other key, such as field 1 sent with another wire type or a field
						// number too large for a one-byte key, goes to ReadKey and is then
						// skipped; field number 0 is never valid in the wire format, so it is
						// treated as corrupt input.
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
	
		public static BuildHarvestItem DeserializeLengthDelimited(global::System.IO.Stream stream, BuildHarvestItem instance)
		{
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static BuildHarvestItem DeserializeLength(global::System.IO.Stream stream, int length, BuildHarvestItem instance)
		{
			// Position is read, so the stream must be seekable; landing exactly on limit ends the
			// message, overshooting throws, and running out of data before limit throws
			// EndOfStreamException.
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
					instance.BuildId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
	
		public static void Serialize(global::System.IO.Stream stream, BuildHarvestItem instance)
		{
			// BuildId 5 becomes the bytes 08 05; a negative id is sign-extended to 64 bits and
			// takes ten bytes, and the (int) cast on read keeps the low 32 bits, giving the same
			// negative value back.
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildId);
		}
	
		public static byte[] SerializeToBytes(BuildHarvestItem instance)
		{
			using(var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public const int BuildIdFieldID = 1;

	}
	
}
