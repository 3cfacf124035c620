/*
 * Reads and writes a BinGo message in the protocol buffers wire format: one repeated
 * ProtoHashInt2Int submessage and two repeated int fields. Each Deserialize overload prepares
 * empty lists, then passes each key byte to ReadField, stopping at end of stream or at a limit
 * derived from a length. Serialize writes each list element under its own key, in field-number
 * order. When all lists are null or empty, Serialize writes nothing, and that empty input reads
 * back as three empty lists.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Msg
{  
	[global::System.Serializable]
	public class BinGo 
	{
		/// <summary>
		/// A key byte is the field ID times eight plus the wire type. So field 1 with
		/// length-delimited type 2 gives 10, and fields 2 and 3 as varints give 16 and 24.
		/// </summary>
		public const int OngoingTasksFieldID = 1;
		public const int BinGoNoviceIndexSetFieldID = 2;
		public const int BinGoIndexSetFieldID = 3;

		public BinGo()
		{}

		public static BinGo Deserialize(Stream stream)
		{
			BinGo instance = new BinGo();
			Deserialize(stream, instance);
			return instance;
		}

		public static BinGo DeserializeLengthDelimited(Stream stream)
		{
			BinGo instance = new BinGo();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static BinGo DeserializeLength(Stream stream, int length)
		{
			BinGo instance = new BinGo();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static BinGo Deserialize(byte[] buffer)
		{
			BinGo instance = new BinGo();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		public static BinGo Deserialize(byte[] buffer, BinGo instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		/// <summary>
		/// A reused instance keeps its existing list contents, and decoded values are appended.
		/// </summary>
		public static BinGo Deserialize(Stream stream, BinGo instance)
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

		public static BinGo DeserializeLengthDelimited(Stream stream, BinGo instance)
		{
			PrepareLists(instance);
			// limit is an absolute stream offset: the length from the varint prefix plus the
			// position after the prefix.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			return ReadUntil(stream, limit, instance);
		}

		public static BinGo DeserializeLength(Stream stream, int length, BinGo instance)
		{
			PrepareLists(instance);
			long limit = stream.Position + length;
			return ReadUntil(stream, limit, instance);
		}

		static void PrepareLists(BinGo instance)
		{
			if (instance.OngoingTasks == null)
				instance.OngoingTasks = new List<ProtoHashInt2Int>();
			if (instance.BinGoNoviceIndexSet == null)
				instance.BinGoNoviceIndexSet = new List<int>();
			if (instance.BinGoIndexSet == null)
				instance.BinGoIndexSet = new List<int>();
		}

		static BinGo ReadUntil(Stream stream, long limit, BinGo instance)
		{
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				ReadField(stream, keyByte, instance);
			}
			// Position must equal limit exactly, so a nested field that overshoots the declared
			// length throws.
			if (stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		static void ReadField(Stream stream, int keyByte, BinGo instance)
		{
			switch (keyByte)
			{
			case 10:
				instance.OngoingTasks.Add(ProtoHashInt2Int.DeserializeLengthDelimited(stream));
				return;
			case 16:
				instance.BinGoNoviceIndexSet.Add((int)ProtocolParser.ReadUInt64(stream));
				return;
			case 24:
				instance.BinGoIndexSet.Add((int)ProtocolParser.ReadUInt64(stream));
				return;
			}
			// ReadKey continues from keyByte, which may be the first byte of a multi-byte key.
			// Field 0 cannot occur in valid data, and SkipKey consumes the value according to the
			// key's wire type.
			Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
			if (key.Field == 0)
				throw new Exception("Invalid field id: 0, something went wrong in the stream");
			ProtocolParser.SkipKey(stream, key);
		}

		public static void Serialize(Stream stream, BinGo instance)
		{
			if (instance.OngoingTasks != null)
			{
				foreach (ProtoHashInt2Int task in instance.OngoingTasks)
				{
					stream.WriteByte(10);
					// Each task gets its own scratch stream so that its byte length can be written
					// before its bytes.
					using (MemoryStream inner = new MemoryStream())
					{
						ProtoHashInt2Int.Serialize(inner, task);
						uint size = (uint)inner.Length;
						ProtocolParser.WriteUInt32(stream, size);
						stream.Write(inner.GetBuffer(), 0, (int)size);
					}
				}
			}
			if (instance.BinGoNoviceIndexSet != null)
			{
				foreach (int index in instance.BinGoNoviceIndexSet)
				{
					stream.WriteByte(16);
					// A negative index is sign-extended to 64 bits, so it takes ten varint bytes.
					// The int cast in ReadField restores it.
					ProtocolParser.WriteUInt64(stream, (ulong)index);
				}
			}
			if (instance.BinGoIndexSet != null)
			{
				foreach (int index in instance.BinGoIndexSet)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)index);
				}
			}
		}

		public static byte[] SerializeToBytes(BinGo instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public List<ProtoHashInt2Int> OngoingTasks {get;set;}
	
		public List<int> BinGoNoviceIndexSet {get;set;}
	
		public List<int> BinGoIndexSet {get;set;}
	}
	
}
