/*
 * Holds a reply describing a leader: error code, leader id, level, star, advance level and an
 * optional nested LeaderAtkProp, mapped to protobuf fields 1 to 6. Decoding loops over key bytes
 * and passes each one to ReadKnownField, which fills the matching property. Unknown keys are
 * skipped by wire type, and a field number of 0 aborts with an exception. No list setup runs
 * before decoding, so a reused instance is overwritten field by field and its Prop is merged.
 * Serialize always emits the five integers, then Prop only when it is set.
 */
#pragma warning disable 1591, 0612, 3021, 8981

#region Designer generated code

using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[global::System.Serializable]
	public class GetLeaderNextInfoS2C
	{
		public const int ErrCodeFieldID = 1;
		public const int LeaderIdFieldID = 2;
		public const int LevelFieldID = 3;
		public const int StarFieldID = 4;
		public const int AdvanceLvFieldID = 5;
		public const int PropFieldID = 6;

		public GetLeaderNextInfoS2C() {}

		public static GetLeaderNextInfoS2C Deserialize(Stream stream)
		{
			GetLeaderNextInfoS2C instance = new GetLeaderNextInfoS2C();
			Deserialize(stream, instance);
			return instance;
		}

		public static GetLeaderNextInfoS2C DeserializeLengthDelimited(Stream stream)
		{
			GetLeaderNextInfoS2C instance = new GetLeaderNextInfoS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static GetLeaderNextInfoS2C DeserializeLength(Stream stream, int length)
		{
			GetLeaderNextInfoS2C instance = new GetLeaderNextInfoS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static GetLeaderNextInfoS2C Deserialize(byte[] buffer)
		{
			GetLeaderNextInfoS2C instance = new GetLeaderNextInfoS2C();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		public static GetLeaderNextInfoS2C Deserialize(byte[] buffer, GetLeaderNextInfoS2C instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		/// <summary>
		/// The end of the stream is the only stop condition here, so this suits a stream carrying a
		/// single message.
		/// </summary>
		public static GetLeaderNextInfoS2C Deserialize(Stream stream, GetLeaderNextInfoS2C instance)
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

		public static GetLeaderNextInfoS2C DeserializeLengthDelimited(Stream stream, GetLeaderNextInfoS2C instance)
		{
			// ReadUInt32 reads the varint length prefix. For example, a prefix of 12 read so that
			// the stream stands at 3 sets the limit to 15.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			return DeserializeUntil(stream, limit, instance);
		}

		public static GetLeaderNextInfoS2C DeserializeLength(Stream stream, int length, GetLeaderNextInfoS2C instance)
		{
			long limit = stream.Position + length;
			return DeserializeUntil(stream, limit, instance);
		}

		static GetLeaderNextInfoS2C DeserializeUntil(Stream stream, long limit, GetLeaderNextInfoS2C instance)
		{
			while (true)
			{
				// A field whose bytes run past the limit leaves Position beyond it and throws. A
				// prefix that claims more bytes than the stream has ends in EndOfStreamException.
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

		static bool ReadKnownField(Stream stream, int keyByte, GetLeaderNextInfoS2C instance)
		{
			// Key bytes 8, 16, 24, 32 and 40 are fields 1 to 5 as varints (field << 3), and 50 is
			// field 6 as length-delimited (6 << 3 | 2).
			switch (keyByte)
			{
				case 8:
					// Values are read as 64-bit varints and cast to int, so a negative int sent as
					// a ten-byte varint comes back unchanged.
					instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					return true;
				case 16:
					instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
					return true;
				case 24:
					instance.Level = (int)ProtocolParser.ReadUInt64(stream);
					return true;
				case 32:
					instance.Star = (int)ProtocolParser.ReadUInt64(stream);
					return true;
				case 40:
					instance.AdvanceLv = (int)ProtocolParser.ReadUInt64(stream);
					return true;
				// Prop is created the first time it is seen, and later occurrences merge into the
				// same object.
				case 50:
					if (instance.Prop == null)
						instance.Prop = LeaderAtkProp.DeserializeLengthDelimited(stream);
					else
						LeaderAtkProp.DeserializeLengthDelimited(stream, instance.Prop);
					return true;
				default:
					return false;
			}
		}

		public static void Serialize(Stream stream, GetLeaderNextInfoS2C instance)
		{
			// Fields are written in ascending field number, each as a one-byte key followed by a
			// varint. For example, a Level of 150 becomes 18 96 01.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Star);
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AdvanceLv);
			if (instance.Prop != null)
			{
				stream.WriteByte(50);
				using (MemoryStream ms = new MemoryStream())
				{
					LeaderAtkProp.Serialize(ms, instance.Prop);
					// The length is written as the varint prefix that the reader's ReadUInt32
					// expects ahead of the nested bytes.
					uint length = (uint)ms.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(ms.GetBuffer(), 0, (int)length);
				}
			}
		}

		public static byte[] SerializeToBytes(GetLeaderNextInfoS2C instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		private int _ErrCode = default(int);
		public int ErrCode
		{
			get { return _ErrCode; }
			set { _ErrCode = value; }
		}

		private int _LeaderId = default(int);
		public int LeaderId
		{
			get { return _LeaderId; }
			set { _LeaderId = value; }
		}

		private int _Level = default(int);
		public int Level
		{
			get { return _Level; }
			set { _Level = value; }
		}

		private int _Star = default(int);
		public int Star
		{
			get { return _Star; }
			set { _Star = value; }
		}

		private int _AdvanceLv = default(int);
		public int AdvanceLv
		{
			get { return _AdvanceLv; }
			set { _AdvanceLv = value; }
		}

		private LeaderAtkProp _Prop = null;
		public LeaderAtkProp Prop
		{
			get { return _Prop; }
			set { _Prop = value; }
		}

	}
	
}

#endregion
