/*
 * Holds three integer values, CurFarmNum, LastGetTime and BuildId as protocol buffers fields 1 to
 * 3, and converts them to and from the wire format. The stream and byte-array Deserialize
 * overloads read until end of input. The length-based overloads stop at a byte boundary so the
 * message can be embedded in other data. Every overload feeds one of the two switch loops.
 * Serialize writes the three fields in field order every time, including zeros, and
 * SerializeToBytes wraps it in a memory stream.
 */
namespace Msg
{

	[global::System.Serializable]
	public class HarvestFoodS2C
	{
		public HarvestFoodS2C() { }
		
		/// <summary>缺省值为[default = 0]</summary>
		public int CurFarmNum
		{
			get;
			set;
		}

		/// <summary>上次领取时间戳</summary>
		public long LastGetTime
		{
			get;
			set;
		}

		public int BuildId
		{
			get;
			set;
		}

		public static HarvestFoodS2C Deserialize(global::System.IO.Stream stream)
		{
			var instance = new HarvestFoodS2C();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static HarvestFoodS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new HarvestFoodS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static HarvestFoodS2C DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new HarvestFoodS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// A fresh instance starts with all three fields at 0, and a field absent from the buffer
		/// stays 0.
		/// </summary>
		public static HarvestFoodS2C Deserialize(byte[] buffer)
		{
			var instance = new HarvestFoodS2C();
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static HarvestFoodS2C Deserialize(byte[] buffer, HarvestFoodS2C instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static HarvestFoodS2C Deserialize(global::System.IO.Stream stream, HarvestFoodS2C instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// Only the one-byte keys 8, 16 and 24 (fields 1 to 3 as varints) are matched; a
				// field that appears twice simply overwrites the earlier value, so the last
				// occurrence wins.
				switch (keyByte)
				{
					
					case 8:
					// CurFarmNum keeps the low 32 bits of the 64-bit varint, so a value written
					// from a negative int reads back as that negative int.
					instance.CurFarmNum = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
					case 16:
					instance.LastGetTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
					case 24:
					instance.BuildId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
						
					default:
						// A known field number with an unexpected wire type also lands here and is
						// skipped, not decoded.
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
	
		public static HarvestFoodS2C DeserializeLengthDelimited(global::System.IO.Stream stream, HarvestFoodS2C instance)
		{
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static HarvestFoodS2C DeserializeLength(global::System.IO.Stream stream, int length, HarvestFoodS2C instance)
		{
			// Reads exactly length bytes starting at the current Position. With length 0 the loop
			// exits at once and the instance is returned untouched.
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
				// Running out of data inside the bounded region is an error here, unlike the
				// unbounded loop, where end of stream ends the message.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					
					case 8:
					instance.CurFarmNum = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
					case 16:
					instance.LastGetTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
					case 24:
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
	
		public static void Serialize(global::System.IO.Stream stream, HarvestFoodS2C instance)
		{
			// No field is checked against its default, so an all-zero message still takes six
			// bytes: 08 00 10 00 18 00.
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurFarmNum);
			stream.WriteByte(16);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LastGetTime);
			stream.WriteByte(24);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildId);
		}
	
		public static byte[] SerializeToBytes(HarvestFoodS2C instance)
		{
			using(var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Each key byte in the loops equals FieldID &lt;&lt; 3, for example 3 &lt;&lt; 3 = 24 for
		/// BuildId.
		/// </summary>
		public const int CurFarmNumFieldID = 1;
		public const int LastGetTimeFieldID = 2;
		public const int BuildIdFieldID = 3;

	}
	
}
