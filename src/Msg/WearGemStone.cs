/*
 * Encodes a message holding the InstId and LeaderId integers plus the IsWear flag, as protobuf
 * fields 1, 2 and 6. All decoding paths share ReadKnownField, which sets one property for each
 * recognised key byte. Other keys are skipped by wire type, and field number 0 throws. The plain
 * loop stops at the end of the stream, while DeserializeUntil stops at a byte limit and throws if
 * it overshoots or the stream ends early. Serialize writes all three fields every time, in
 * field-number order.
 */
#pragma warning disable 1591, 0612, 3021, 8981

#region Designer generated code

using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[global::System.Serializable]
	public class WearGemStone
	{
		public const int InstIdFieldID = 1;
		public const int LeaderIdFieldID = 2;
		/// <summary>
		/// Field 6 follows field 2 directly. Field numbers 3 to 5 have no member in this class and
		/// would be skipped if received.
		/// </summary>
		public const int IsWearFieldID = 6;

		public WearGemStone() {}

		public static WearGemStone Deserialize(Stream stream)
		{
			WearGemStone instance = new WearGemStone();
			Deserialize(stream, instance);
			return instance;
		}

		public static WearGemStone DeserializeLengthDelimited(Stream stream)
		{
			WearGemStone instance = new WearGemStone();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static WearGemStone DeserializeLength(Stream stream, int length)
		{
			WearGemStone instance = new WearGemStone();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static WearGemStone Deserialize(byte[] buffer)
		{
			WearGemStone instance = new WearGemStone();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		public static WearGemStone Deserialize(byte[] buffer, WearGemStone instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		public static WearGemStone Deserialize(Stream stream, WearGemStone instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				if (ReadKnownField(stream, keyByte, instance))
					continue;
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static WearGemStone DeserializeLengthDelimited(Stream stream, WearGemStone instance)
		{
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			return DeserializeUntil(stream, limit, instance);
		}

		public static WearGemStone DeserializeLength(Stream stream, int length, WearGemStone instance)
		{
			// The caller supplies the message size instead of a prefix. A length of 0 leaves the
			// instance as it was, because the loop exits at once.
			long limit = stream.Position + length;
			return DeserializeUntil(stream, limit, instance);
		}

		static WearGemStone DeserializeUntil(Stream stream, long limit, WearGemStone instance)
		{
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					throw new InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				if (ReadKnownField(stream, keyByte, instance))
					continue;
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		static bool ReadKnownField(Stream stream, int keyByte, WearGemStone instance)
		{
			switch (keyByte)
			{
				case 8:
					// Repeated keys overwrite, so the last value on the wire wins.
					instance.InstId = (int)ProtocolParser.ReadUInt64(stream);
					return true;
				case 16:
					instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
					return true;
				// 48 is field 6 with varint wire type (6 << 3 | 0), and a boolean is a one-byte
				// varint.
				case 48:
					instance.IsWear = ProtocolParser.ReadBool(stream);
					return true;
				default:
					return false;
			}
		}

		public static void Serialize(Stream stream, WearGemStone instance)
		{
			// With InstId 7, LeaderId 2 and IsWear true, the output is 08 07 10 02 30 01.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.InstId);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
			stream.WriteByte(48);
			ProtocolParser.WriteBool(stream, instance.IsWear);
		}

		public static byte[] SerializeToBytes(WearGemStone instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		private int _InstId = default(int);
		public int InstId
		{
			get { return _InstId; }
			set { _InstId = value; }
		}

		private int _LeaderId = default(int);
		public int LeaderId
		{
			get { return _LeaderId; }
			set { _LeaderId = value; }
		}

		private bool _IsWear = default(bool);
		public bool IsWear
		{
			get { return _IsWear; }
			set { _IsWear = value; }
		}

	}
	
}

#endregion
