/*
 * Carries an error code, an optional nested TechnologyInfo message and two counters, CurCoin and
 * CurHammer, as protocol buffers fields 1 to 4. Both read loops dispatch on the key byte, hand
 * field 2 to the length-delimited reader of TechnologyInfo and skip anything unknown. The
 * unbounded loop runs to end of stream, while the bounded one stops after a given byte count.
 * Serialize writes fields in number order, leaving out TechnologyInfo when it is null but always
 * writing the three integers. Passing an existing instance merges into it, including into an
 * existing TechnologyInfo.
 */
namespace Msg
{

	[global::System.Serializable]
	public class TechUpgradeS2C
	{
		public TechUpgradeS2C() { }
		
		/// <summary>错误类型</summary>
		public int ErrCode
		{
			get;
			set;
		}

		public TechnologyInfo TechnologyInfo
		{
			get;
			set;
		}

		/// <summary>当前拥有的“勋章”</summary>
		public int CurCoin
		{
			get;
			set;
		}

		/// <summary>当前拥有的“将令”</summary>
		public int CurHammer
		{
			get;
			set;
		}

		public static TechUpgradeS2C Deserialize(global::System.IO.Stream stream)
		{
			var instance = new TechUpgradeS2C();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static TechUpgradeS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new TechUpgradeS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static TechUpgradeS2C DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new TechUpgradeS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static TechUpgradeS2C Deserialize(byte[] buffer)
		{
			var instance = new TechUpgradeS2C();
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// The instance is filled in place, so fields absent from the buffer keep whatever the
		/// caller had set.
		/// </summary>
		public static TechUpgradeS2C Deserialize(byte[] buffer, TechUpgradeS2C instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static TechUpgradeS2C Deserialize(global::System.IO.Stream stream, TechUpgradeS2C instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					
					// Key 8 is field 1 as a varint; ErrCode gets the low 32 bits of the decoded
					// value.
					case 8:
					instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
					// Key 18 is field 2 with wire type 2. An existing TechnologyInfo is reused, so
					// repeated occurrences combine into one object, while a null one is created
					// from the prefixed bytes.
					case 18:
						if(instance.TechnologyInfo == null)
							instance.TechnologyInfo = Msg.TechnologyInfo.DeserializeLengthDelimited(stream);
						else
							Msg.TechnologyInfo.DeserializeLengthDelimited(stream, instance.TechnologyInfo);
						continue;
					case 24:
					instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
					// Key 32 is field 4 as a varint (4 << 3 = 32).
					case 32:
					instance.CurHammer = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
						
					default:
						// Unknown fields are skipped so that input carrying more fields than this
						// type still parses; field number 0 is rejected as corrupt.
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
	
		public static TechUpgradeS2C DeserializeLengthDelimited(global::System.IO.Stream stream, TechUpgradeS2C instance)
		{
			// The uint32 prefix is cast to int before bounding the read, so a prefix above
			// int.MaxValue becomes negative and the limit check throws on the first pass.
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static TechUpgradeS2C DeserializeLength(global::System.IO.Stream stream, int length, TechUpgradeS2C instance)
		{
			// Position is read, so the stream must be seekable; ending exactly on limit returns,
			// while overshooting throws InvalidOperationException.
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
					instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
					case 18:
						if(instance.TechnologyInfo == null)
							instance.TechnologyInfo = Msg.TechnologyInfo.DeserializeLengthDelimited(stream);
						else
							Msg.TechnologyInfo.DeserializeLengthDelimited(stream, instance.TechnologyInfo);
						continue;
					case 24:
					instance.CurCoin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
					case 32:
					instance.CurHammer = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
	
		public static void Serialize(global::System.IO.Stream stream, TechUpgradeS2C instance)
		{
			stream.WriteByte(8);
			// ErrCode is written first, even when zero, so the output always starts with byte 08.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
			if(instance.TechnologyInfo != null)
			{
				stream.WriteByte(18);
				// A scratch stream is needed because the length prefix of the nested message must
				// be known before its bytes are written; a nested body of 3 bytes yields 12 03
				// followed by those bytes.
				using(var msTechnologyInfo = new global::System.IO.MemoryStream())
				{
					Msg.TechnologyInfo.Serialize(msTechnologyInfo, instance.TechnologyInfo);
					uint lengthTechnologyInfo = (uint)msTechnologyInfo.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, lengthTechnologyInfo);
					// GetBuffer exposes the stream's internal array, which may be longer than the
					// data, hence the explicit count.
					stream.Write(msTechnologyInfo.GetBuffer(), 0, (int)lengthTechnologyInfo);
				}
			}
			stream.WriteByte(24);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
			stream.WriteByte(32);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurHammer);
		}
	
		public static byte[] SerializeToBytes(TechUpgradeS2C instance)
		{
			using(var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the bytes written, so the returned array is exactly the
				// encoded message.
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Each constant matches its key byte as FieldID &lt;&lt; 3 | wire type: 1 gives 8, 2 with
		/// type 2 gives 18, 3 gives 24 and 4 gives 32.
		/// </summary>
		public const int ErrCodeFieldID = 1;
		public const int TechnologyInfoFieldID = 2;
		public const int CurCoinFieldID = 3;
		public const int CurHammerFieldID = 4;

	}
	
}
