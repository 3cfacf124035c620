/*
 * Carries a list of integer ids as repeated protobuf field 1 and converts it to and from the wire
 * format. Each public Deserialize overload creates or takes an instance and makes sure InstId is a
 * list. It then hands the stream to one of two loops: one reads until the stream ends, the other
 * stops at a computed byte limit. Decoding appends to InstId, so reusing an instance puts the new
 * ids after the old ones. Serialize writes one key byte and one varint per id, and
 * SerializeToBytes runs it into a MemoryStream.
 */
#pragma warning disable 1591, 0612, 3021, 8981

#region Designer generated code

using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[global::System.Serializable]
	public class GemStoneUpgradeStar
	{
		public const int InstIdFieldID = 1;

		public GemStoneUpgradeStar() {}

		public static GemStoneUpgradeStar Deserialize(Stream stream)
		{
			GemStoneUpgradeStar instance = new GemStoneUpgradeStar();
			Deserialize(stream, instance);
			return instance;
		}

		public static GemStoneUpgradeStar DeserializeLengthDelimited(Stream stream)
		{
			GemStoneUpgradeStar instance = new GemStoneUpgradeStar();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static GemStoneUpgradeStar DeserializeLength(Stream stream, int length)
		{
			GemStoneUpgradeStar instance = new GemStoneUpgradeStar();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static GemStoneUpgradeStar Deserialize(byte[] buffer)
		{
			GemStoneUpgradeStar instance = new GemStoneUpgradeStar();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		public static GemStoneUpgradeStar Deserialize(byte[] buffer, GemStoneUpgradeStar instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		/// <summary>
		/// Treats everything left in the stream as this one message, so it suits only a stream that
		/// holds nothing after it.
		/// </summary>
		public static GemStoneUpgradeStar Deserialize(Stream stream, GemStoneUpgradeStar instance)
		{
			if (instance.InstId == null)
				instance.InstId = new List<int>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Key byte 8 is field 1 with varint wire type (1 << 3 | 0). The varint is read as
				// 64 bits and cast to int, which keeps the low 32 bits in an unchecked context.
				if (keyByte == 8)
				{
					instance.InstId.Add((int)ProtocolParser.ReadUInt64(stream));
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				// Unknown fields are consumed according to their wire type, so the next key starts
				// at the right byte.
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static GemStoneUpgradeStar DeserializeLengthDelimited(Stream stream, GemStoneUpgradeStar instance)
		{
			if (instance.InstId == null)
				instance.InstId = new List<int>();
			// The length prefix is a varint, and adding the current position turns it into an
			// absolute end offset. For example, a prefix of 5 read so that the stream stands at 10
			// gives a limit of 15. The stream must support Position.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			return DeserializeUntil(stream, limit, instance);
		}

		public static GemStoneUpgradeStar DeserializeLength(Stream stream, int length, GemStoneUpgradeStar instance)
		{
			if (instance.InstId == null)
				instance.InstId = new List<int>();
			long limit = stream.Position + length;
			return DeserializeUntil(stream, limit, instance);
		}

		static GemStoneUpgradeStar DeserializeUntil(Stream stream, long limit, GemStoneUpgradeStar instance)
		{
			while (true)
			{
				// Stopping exactly on the limit ends the message. Landing beyond it means a field
				// crossed the boundary, and that throws.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					throw new InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				if (keyByte == 8)
				{
					instance.InstId.Add((int)ProtocolParser.ReadUInt64(stream));
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static void Serialize(Stream stream, GemStoneUpgradeStar instance)
		{
			if (instance.InstId != null)
			{
				foreach (int id in instance.InstId)
				{
					// Ids 5 and 300 produce 08 05 08 AC 02. A negative id is cast to ulong and
					// takes ten varint bytes, and reading it back through the int cast restores
					// the same value.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, (ulong)id);
				}
			}
		}

		public static byte[] SerializeToBytes(GemStoneUpgradeStar instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		private List<int> _InstId = null;
		public List<int> InstId
		{
			get { return _InstId; }
			set { _InstId = value; }
		}
	}
	
}

#endregion
