/*
 * Reads and writes a GuessCard message in the protocol buffers wire format, with two repeated int
 * fields and five scalar fields. The Deserialize overloads create the two lists if they are
 * absent, then pass each key byte to ReadField until end of stream or until a computed byte limit.
 * Scalars keep the last value read, while list values accumulate. Serialize always writes all five
 * scalars, even zero or false, and each list element gets its own keyed entry.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Msg
{  
	[global::System.Serializable]
	public class GuessCard 
	{
		/// <summary>
		/// All seven fields use wire type 0, so each key byte is simply the field ID times eight:
		/// 8, 16, 24 and so on up to 56.
		/// </summary>
		public const int GuessCardItemIdsFieldID = 1;
		public const int GuessCardTimesFieldID = 2;
		public const int IsBrandFieldID = 3;
		public const int CardIndexFieldID = 4;
		public const int LastResetTimeFieldID = 5;
		public const int CanGuessCardItemIdsFieldID = 6;
		public const int FlopNumFieldID = 7;

		public GuessCard()
		{}

		public static GuessCard Deserialize(Stream stream)
		{
			GuessCard instance = new GuessCard();
			Deserialize(stream, instance);
			return instance;
		}

		public static GuessCard DeserializeLengthDelimited(Stream stream)
		{
			GuessCard instance = new GuessCard();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static GuessCard DeserializeLength(Stream stream, int length)
		{
			GuessCard instance = new GuessCard();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static GuessCard Deserialize(byte[] buffer)
		{
			GuessCard instance = new GuessCard();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		public static GuessCard Deserialize(byte[] buffer, GuessCard instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		/// <summary>
		/// With no length to stop at, the message ends only at the end of the stream. This overload
		/// therefore suits a stream that holds nothing else.
		/// </summary>
		public static GuessCard Deserialize(Stream stream, GuessCard instance)
		{
			PrepareLists(instance);
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				ReadField(stream, keyByte, instance);
			}
			return instance;
		}

		public static GuessCard DeserializeLengthDelimited(Stream stream, GuessCard instance)
		{
			PrepareLists(instance);
			// For example, a prefix of 20 read starting at offset 100 leaves Position at 101,
			// which gives a limit of 121.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			return ReadUntil(stream, limit, instance);
		}

		public static GuessCard DeserializeLength(Stream stream, int length, GuessCard instance)
		{
			PrepareLists(instance);
			long limit = stream.Position + length;
			return ReadUntil(stream, limit, instance);
		}

		static void PrepareLists(GuessCard instance)
		{
			// The lists are created before reading so that ReadField's Add calls need no null
			// checks. Lists that already exist are reused.
			if (instance.GuessCardItemIds == null)
				instance.GuessCardItemIds = new List<int>();
			if (instance.CanGuessCardItemIds == null)
				instance.CanGuessCardItemIds = new List<int>();
		}

		static GuessCard ReadUntil(Stream stream, long limit, GuessCard instance)
		{
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				ReadField(stream, keyByte, instance);
			}
			if (stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		static void ReadField(Stream stream, int keyByte, GuessCard instance)
		{
			switch (keyByte)
			{
			case 8:
				instance.GuessCardItemIds.Add((int)ProtocolParser.ReadUInt64(stream));
				return;
			case 16:
				instance.GuessCardTimes = (int)ProtocolParser.ReadUInt64(stream);
				return;
			case 24:
				// Decoded with ReadBool, which matches WriteBool in Serialize.
				instance.IsBrand = ProtocolParser.ReadBool(stream);
				return;
			case 32:
				instance.CardIndex = (int)ProtocolParser.ReadUInt64(stream);
				return;
			case 40:
				// The 64-bit varint is reinterpreted as long, so a negative LastResetTime written
				// through the ulong cast reads back unchanged.
				instance.LastResetTime = (long)ProtocolParser.ReadUInt64(stream);
				return;
			case 48:
				instance.CanGuessCardItemIds.Add((int)ProtocolParser.ReadUInt64(stream));
				return;
			case 56:
				instance.FlopNum = (int)ProtocolParser.ReadUInt64(stream);
				return;
			}
			// Keys of unlisted fields, or of these fields with another wire type, fall through to
			// here. They are skipped, so unknown fields do not stop parsing.
			Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
			if (key.Field == 0)
				throw new Exception("Invalid field id: 0, something went wrong in the stream");
			ProtocolParser.SkipKey(stream, key);
		}

		public static void Serialize(Stream stream, GuessCard instance)
		{
			if (instance.GuessCardItemIds != null)
			{
				foreach (int id in instance.GuessCardItemIds)
				{
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, (ulong)id);
				}
			}
			// Scalars have no presence check, so a default GuessCard still writes fields 2 to 5
			// and 7 with zero values.
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.GuessCardTimes);
			stream.WriteByte(24);
			ProtocolParser.WriteBool(stream, instance.IsBrand);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.CardIndex);
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.LastResetTime);
			if (instance.CanGuessCardItemIds != null)
			{
				foreach (int id in instance.CanGuessCardItemIds)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)id);
				}
			}
			// FlopNum is written after the field 6 entries, which keeps the output in field-number
			// order.
			stream.WriteByte(56);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.FlopNum);
		}

		public static byte[] SerializeToBytes(GuessCard instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public List<int> GuessCardItemIds {get;set;}
	
		public int GuessCardTimes {get;set;}
	
		public bool IsBrand {get;set;}
	
		public int CardIndex {get;set;}
	
		public long LastResetTime {get;set;}
	
		public List<int> CanGuessCardItemIds {get;set;}
	
		public int FlopNum {get;set;}
	}
	
}
