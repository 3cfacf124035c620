/*
 * Encodes and decodes a reply message with three protocol buffer fields: an integer error code, a
 * nested Reward message and a repeated list of integers. The Deserialize overloads that take both
 * a stream and an instance fill the given object in place. The overloads without an instance
 * create a fresh object and pass it to them. Unknown fields are skipped, so the decoders tolerate
 * fields they do not recognise. Serialize writes the same three key bytes that the decoders switch
 * on, so the two sides must change together.
 */
#region Using Directives

using System;
using System.IO;
using System.Collections.Generic;

using SilentOrbit.ProtocolBuffers;

#endregion

namespace Msg
{	
	[System.Serializable]
	public class GetChaperRewardS2C 
	{
		/// <summary>
		/// These are protocol buffer field numbers. A key byte is the field number shifted left
		/// three bits plus the wire type, so field 1 as a varint is 8, field 2 length-delimited is
		/// 18, and field 3 as a varint is 24.
		/// </summary>
		public const int ErrCodeFieldID = 1;
		public const int RewardFieldID = 2;
		public const int ChatperRewardListFieldID = 3;

		public GetChaperRewardS2C()
		{
		}


		static public GetChaperRewardS2C Deserialize(System.IO.Stream stream)
		{
			var instance = new GetChaperRewardS2C();
			Deserialize(stream, instance);
			return instance;
		}

		static public GetChaperRewardS2C DeserializeLengthDelimited(System.IO.Stream stream)
		{
			GetChaperRewardS2C instance = new GetChaperRewardS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		static public GetChaperRewardS2C DeserializeLength(System.IO.Stream stream, int length)
		{
			GetChaperRewardS2C instance = new GetChaperRewardS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		static public GetChaperRewardS2C Deserialize(byte[] buffer)
		{
			var instance = new GetChaperRewardS2C();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GetChaperRewardS2C Deserialize(byte[] buffer, GetChaperRewardS2C instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads until the stream ends, so the stream must hold exactly one message and nothing
		/// after it. Passing in an existing instance merges into it: ErrCode is overwritten, Reward
		/// is merged into the existing object, and list entries are appended to what is already
		/// there.
		/// </summary>
		public static GetChaperRewardS2C Deserialize(System.IO.Stream stream, GetChaperRewardS2C instance)
		{
			if(instance.ChatperRewardList == null)
				instance.ChatperRewardList = new List<int>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 8:
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if (instance.Reward == null)
							instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
						else
							Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
						continue;
					case 24:
						// Each element arrives with its own key and varint, so the list grows by
						// one entry per occurrence, in wire order.
						instance.ChatperRewardList.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					
					default:
					{
						// ReadKey finishes decoding a key that may span several bytes, and SkipKey
						// then steps over that field's value according to its wire type.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			return instance;		
		}
		
		static public GetChaperRewardS2C DeserializeLengthDelimited(System.IO.Stream stream, GetChaperRewardS2C instance)
		{
			if(instance.ChatperRewardList == null)
				instance.ChatperRewardList = new List<int>();
			// The length prefix is read before Position is taken, so the limit counts from after
			// the prefix. For example, a prefix of 5 read at position 0 leaves the position at 1
			// and gives a limit of 6.
			long limit = ProtocolParser.ReadUInt32(stream) + stream.Position;
			while (limit > stream.Position)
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
						if (instance.Reward == null)
							instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
						else
							Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
						continue;
					case 24:
						instance.ChatperRewardList.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					
					default:
					{
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			// If a field's value ran past the declared length, Position ends up beyond the limit,
			// and that is reported here instead of being accepted.
			if(stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;		
		}
		public static GetChaperRewardS2C DeserializeLength(System.IO.Stream stream, int length, GetChaperRewardS2C instance)
		{
			if(instance.ChatperRewardList == null)
				instance.ChatperRewardList = new List<int>();
			// Works like the delimited form, except that the caller supplies the length, so no
			// prefix is read.
			long limit = stream.Position + length;
			while (limit > stream.Position)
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
						if (instance.Reward == null)
							instance.Reward = Msg.Reward.DeserializeLengthDelimited(stream);
						else
							Msg.Reward.DeserializeLengthDelimited(stream, instance.Reward);
						continue;
					case 24:
						instance.ChatperRewardList.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					
					default:
					{
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			if(stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;		
		}
	
		
		public static void Serialize(System.IO.Stream stream, GetChaperRewardS2C instance)
		{
			// ErrCode is written even when it is zero. A negative value is sign-extended to a
			// 64-bit varint, which takes ten bytes.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);

			if (instance.Reward != null)
			{
				stream.WriteByte(18);
				// The nested message is encoded into a temporary buffer first, because its length
				// must be written before its bytes.
				using (var ms = new MemoryStream())
				{
					Msg.Reward.Serialize(ms, instance.Reward);
					var buffer = ms.ToArray();
					ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
					stream.Write(buffer, 0, buffer.Length);
				}
			}

			// A null list writes nothing. A decoded list is never null, because every decoder
			// creates an empty one before reading.
			if(instance.ChatperRewardList != null)
			{	
				foreach (var current in instance.ChatperRewardList)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)current);
				}
			}
		}

		static public byte[] SerializeToBytes(Msg.GetChaperRewardS2C instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		

		public int ErrCode
		{
			get;
			set;
		}
		

		public Msg.Reward Reward
		{
			get;
			set;
		}
		
		public List<int> ChatperRewardList
		{
			get;
			set;
		}
	}
	
}
