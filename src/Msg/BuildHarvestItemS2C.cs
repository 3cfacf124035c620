/*
 * Carries an optional nested Reward message and two varint fields, a timestamp and a building id,
 * in protocol buffers wire format. Reading runs through two loops: one stops at end of stream and
 * the other is bounded by a length. Both dispatch on the key byte and hand the nested Reward to
 * its own length-delimited reader. Serialize writes Reward only when it is non-null, whereas
 * LastGetTime and BuildId are always written. Supplying an existing instance merges the incoming
 * fields into it.
 */
namespace Msg
{

	[global::System.Serializable]
	public class BuildHarvestItemS2C
	{
		public BuildHarvestItemS2C() { }
		
		/// <summary>可获得资源（当领取建筑收益时该字段有意义）</summary>
		public Reward Reward
		{
			get;
			set;
		}

		/// <summary>上次领取时间戳（当领取建筑收益时该字段有意义）</summary>
		public long LastGetTime
		{
			get;
			set;
		}

		/// <summary>建筑id（当领取建筑收益时该字段有意义）</summary>
		public int BuildId
		{
			get;
			set;
		}

		public static BuildHarvestItemS2C Deserialize(global::System.IO.Stream stream)
		{
			var instance = new BuildHarvestItemS2C();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static BuildHarvestItemS2C DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new BuildHarvestItemS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static BuildHarvestItemS2C DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new BuildHarvestItemS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static BuildHarvestItemS2C Deserialize(byte[] buffer)
		{
			var instance = new BuildHarvestItemS2C();
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static BuildHarvestItemS2C Deserialize(byte[] buffer, BuildHarvestItemS2C instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static BuildHarvestItemS2C Deserialize(global::System.IO.Stream stream, BuildHarvestItemS2C instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					
					// Key 10 is field 1 with wire type 2 (length-prefixed). When a Reward already
					// exists, the bytes are merged into that object instead of replacing it, so
					// its existing values survive unless the message overwrites them.
					case 10:
						if(instance.Reward == null)
							instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
						else
							Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
						continue;
					case 16:
					// Key 16 is field 2 as a varint; the ulong from ReadUInt64 is reinterpreted as
					// long, so a negative long that was written out reads back unchanged.
					instance.LastGetTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
					case 24:
					instance.BuildId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
						
					default:
						// Unknown keys are skipped rather than rejected, so input with extra
						// fields still parses; only field number 0 aborts the read.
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
	
		public static BuildHarvestItemS2C DeserializeLengthDelimited(global::System.IO.Stream stream, BuildHarvestItemS2C instance)
		{
			// The prefix is read as a uint32 varint and then cast to int, so a prefix above
			// int.MaxValue turns negative, puts limit behind Position and makes the first check in
			// DeserializeLength throw.
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static BuildHarvestItemS2C DeserializeLength(global::System.IO.Stream stream, int length, BuildHarvestItemS2C instance)
		{
			// Bounds the read to length bytes from the current position so that later data is left
			// for the caller. The check runs before each key, so a value that crosses the limit is
			// only detected after it has been read.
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
					
					case 10:
						if(instance.Reward == null)
							instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
						else
							Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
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
	
		public static void Serialize(global::System.IO.Stream stream, BuildHarvestItemS2C instance)
		{
			// The nested message is serialized into a scratch stream first because its byte length
			// must be written before its contents. GetBuffer can return an array larger than the
			// data, so only lengthReward bytes are copied.
			if(instance.Reward != null)
			{
				stream.WriteByte(10);
				using(var msReward = new global::System.IO.MemoryStream())
				{
					Msg.Reward.Serialize(msReward, instance.Reward);
					uint lengthReward = (uint)msReward.Length;
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, lengthReward);
					stream.Write(msReward.GetBuffer(), 0, (int)lengthReward);
				}
			}
			// LastGetTime 300 is written as 10 AC 02: key 16, then the low seven bits with the
			// continuation bit set, then the remaining bits.
			stream.WriteByte(16);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.LastGetTime);
			stream.WriteByte(24);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildId);
		}
	
		public static byte[] SerializeToBytes(BuildHarvestItemS2C instance)
		{
			using(var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns a new array of exactly the written length, independent of the
				// stream disposed right after.
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Each key byte above equals FieldID &lt;&lt; 3 | wire type, so field 1 with type 2 gives
		/// 10, field 2 gives 16 and field 3 gives 24.
		/// </summary>
		public const int RewardFieldID = 1;
		public const int LastGetTimeFieldID = 2;
		public const int BuildIdFieldID = 3;

	}
	
}
