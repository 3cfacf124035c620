/*
 * Reads and writes an Anniversary message in the protocol buffers wire format, using SilentOrbit's
 * ProtocolParser helpers. Every Deserialize overload first runs PrepareLists, so ReadField can
 * append repeated values without null checks. It then passes each key byte to ReadField, stopping
 * either at end of stream or at a byte limit computed from a length. Serialize writes the fields
 * in field-number order, nesting each task and the GuessCard as length-prefixed submessages.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Msg
{  
	[global::System.Serializable]
	public class Anniversary 
	{
		/// <summary>
		/// A key byte is the field ID times eight plus the wire type. For example, field 4 with
		/// length-delimited type 2 gives 4*8+2 = 34, which ReadField matches.
		/// </summary>
		public const int OngoingTasksFieldID = 1;
		public const int AwardTaskIdFieldID = 2;
		public const int ItemIdFieldID = 3;
		public const int GuessCardFieldID = 4;
		public const int IndexStateFieldID = 5;

		public Anniversary()
		{}

		public static Anniversary Deserialize(Stream stream)
		{
			Anniversary instance = new Anniversary();
			Deserialize(stream, instance);
			return instance;
		}

		public static Anniversary DeserializeLengthDelimited(Stream stream)
		{
			Anniversary instance = new Anniversary();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static Anniversary DeserializeLength(Stream stream, int length)
		{
			Anniversary instance = new Anniversary();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static Anniversary Deserialize(byte[] buffer)
		{
			Anniversary instance = new Anniversary();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		public static Anniversary Deserialize(byte[] buffer, Anniversary instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until ReadByte returns -1, so the rest of the stream is one message. A reused
		/// instance keeps its list contents and gets new values appended, while scalars are
		/// overwritten.
		/// </summary>
		public static Anniversary Deserialize(Stream stream, Anniversary instance)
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

		public static Anniversary DeserializeLengthDelimited(Stream stream, Anniversary instance)
		{
			PrepareLists(instance);
			// The varint prefix is the body length, and adding the position just after it gives an
			// absolute end offset. For example, a prefix of 12 read at offset 0 leaves Position 1,
			// so limit is 13.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			return ReadUntil(stream, limit, instance);
		}

		public static Anniversary DeserializeLength(Stream stream, int length, Anniversary instance)
		{
			PrepareLists(instance);
			long limit = stream.Position + length;
			return ReadUntil(stream, limit, instance);
		}

		static void PrepareLists(Anniversary instance)
		{
			if (instance.OngoingTasks == null)
				instance.OngoingTasks = new List<ProtoHashInt2Int>();
			if (instance.AwardTaskId == null)
				instance.AwardTaskId = new List<int>();
			if (instance.ItemId == null)
				instance.ItemId = new List<int>();
		}

		static Anniversary ReadUntil(Stream stream, long limit, Anniversary instance)
		{
			// Running out of bytes before limit throws EndOfStreamException. A field that crosses
			// limit leaves Position beyond it, which fails the equality check below.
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

		static void ReadField(Stream stream, int keyByte, Anniversary instance)
		{
			// The cases cover the single-byte keys of fields 1 to 5. Any other key, including
			// these fields with an unexpected wire type, is parsed in full and skipped.
			switch (keyByte)
			{
			case 10:
				instance.OngoingTasks.Add(ProtoHashInt2Int.DeserializeLengthDelimited(stream));
				return;
			case 16:
				// The value is read as a 64-bit varint and truncated to int, which restores
				// negatives written by Serialize's sign-extending cast.
				instance.AwardTaskId.Add((int)ProtocolParser.ReadUInt64(stream));
				return;
			case 24:
				instance.ItemId.Add((int)ProtocolParser.ReadUInt64(stream));
				return;
			case 34:
				// A repeated GuessCard entry merges into the existing object instead of replacing
				// it.
				if (instance.GuessCard == null)
					instance.GuessCard = Msg.GuessCard.DeserializeLengthDelimited(stream);
				else
					Msg.GuessCard.DeserializeLengthDelimited(stream, instance.GuessCard);
				return;
			case 40:
				instance.IndexState = (int)ProtocolParser.ReadUInt64(stream);
				return;
			}
			Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
			if (key.Field == 0)
				throw new Exception("Invalid field id: 0, something went wrong in the stream");
			ProtocolParser.SkipKey(stream, key);
		}

		public static void Serialize(Stream stream, Anniversary instance)
		{
			if (instance.OngoingTasks != null)
			{
				foreach (ProtoHashInt2Int task in instance.OngoingTasks)
				{
					stream.WriteByte(10);
					// The submessage goes to a scratch stream first because its length must come
					// before it. Only Length bytes are copied, since GetBuffer can return a larger
					// array.
					using (MemoryStream inner = new MemoryStream())
					{
						ProtoHashInt2Int.Serialize(inner, task);
						uint size = (uint)inner.Length;
						ProtocolParser.WriteUInt32(stream, size);
						stream.Write(inner.GetBuffer(), 0, (int)size);
					}
				}
			}
			if (instance.AwardTaskId != null)
			{
				foreach (int id in instance.AwardTaskId)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)id);
				}
			}
			if (instance.ItemId != null)
			{
				foreach (int id in instance.ItemId)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)id);
				}
			}
			// This check runs after fields 1 to 3 are written, so those bytes are already in
			// stream when it throws.
			if (instance.GuessCard == null)
				throw new ArgumentNullException("GuessCard", "Required by proto specification.");
			stream.WriteByte(34);
			using (MemoryStream inner = new MemoryStream())
			{
				Msg.GuessCard.Serialize(inner, instance.GuessCard);
				uint size = (uint)inner.Length;
				ProtocolParser.WriteUInt32(stream, size);
				stream.Write(inner.GetBuffer(), 0, (int)size);
			}
			// IndexState is written even when it is zero.
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.IndexState);
		}

		public static byte[] SerializeToBytes(Anniversary instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public List<ProtoHashInt2Int> OngoingTasks {get;set;}
	
		public List<int> AwardTaskId {get;set;}
	
		public List<int> ItemId {get;set;}
	
		public GuessCard GuessCard {get;set;}
	
		public int IndexState {get;set;}
	}
	
}
