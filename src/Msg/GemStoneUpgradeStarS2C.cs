/*
 * Holds a server reply with an error code, a coin count, a list of removed ids, one nested
 * GemStone and a list of LeaderInfo records, mapped to protobuf fields 1 to 5. Every deserialize
 * path first runs EnsureLists so the two lists can be appended to, then loops over key bytes.
 * ReadKnownField handles the five known keys, and anything else is skipped by wire type. One loop
 * reads until the stream ends; the other stops at a byte limit taken from a length prefix or a
 * given length. Serialize writes fields in field-number order and buffers each nested message to
 * learn its length before writing it.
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
	public class GemStoneUpgradeStarS2C
	{
		public const int ErrCodeFieldID = 1;
		public const int CurCoinFieldID = 2;
		public const int DelInstIdFieldID = 3;
		public const int UpgradeStarGemStoneFieldID = 4;
		public const int ChangedLeadersFieldID = 5;

		public GemStoneUpgradeStarS2C() {}

		public static GemStoneUpgradeStarS2C Deserialize(Stream stream)
		{
			GemStoneUpgradeStarS2C instance = new GemStoneUpgradeStarS2C();
			Deserialize(stream, instance);
			return instance;
		}

		public static GemStoneUpgradeStarS2C DeserializeLengthDelimited(Stream stream)
		{
			GemStoneUpgradeStarS2C instance = new GemStoneUpgradeStarS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static GemStoneUpgradeStarS2C DeserializeLength(Stream stream, int length)
		{
			GemStoneUpgradeStarS2C instance = new GemStoneUpgradeStarS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static GemStoneUpgradeStarS2C Deserialize(byte[] buffer)
		{
			GemStoneUpgradeStarS2C instance = new GemStoneUpgradeStarS2C();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		public static GemStoneUpgradeStarS2C Deserialize(byte[] buffer, GemStoneUpgradeStarS2C instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize((Stream)ms, instance);
			return instance;
		}

		public static GemStoneUpgradeStarS2C Deserialize(Stream stream, GemStoneUpgradeStarS2C instance)
		{
			EnsureLists(instance);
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

		public static GemStoneUpgradeStarS2C DeserializeLengthDelimited(Stream stream, GemStoneUpgradeStarS2C instance)
		{
			EnsureLists(instance);
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			return DeserializeUntil(stream, limit, instance);
		}

		public static GemStoneUpgradeStarS2C DeserializeLength(Stream stream, int length, GemStoneUpgradeStarS2C instance)
		{
			EnsureLists(instance);
			long limit = stream.Position + length;
			return DeserializeUntil(stream, limit, instance);
		}

		/// <summary>
		/// Must run before any decoding loop, because ReadKnownField appends to DelInstId and
		/// ChangedLeaders without checking them for null.
		/// </summary>
		static void EnsureLists(GemStoneUpgradeStarS2C instance)
		{
			if (instance.DelInstId == null)
				instance.DelInstId = new List<int>();
			if (instance.ChangedLeaders == null)
				instance.ChangedLeaders = new List<LeaderInfo>();
		}

		static GemStoneUpgradeStarS2C DeserializeUntil(Stream stream, long limit, GemStoneUpgradeStarS2C instance)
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

		/// <summary>
		/// Returns false for any key byte not matched here, and the caller then parses it as a full
		/// key. Only single-byte keys are matched, which is enough for field numbers 1 to 5.
		/// </summary>
		static bool ReadKnownField(Stream stream, int keyByte, GemStoneUpgradeStarS2C instance)
		{
			switch (keyByte)
			{
				// Scalar keys overwrite, so if the same field appears twice the later value wins.
				case 8:
					instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					return true;
				case 16:
					instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
					return true;
				case 24:
					instance.DelInstId.Add((int)ProtocolParser.ReadUInt64(stream));
					return true;
				// 34 is field 4 with length-delimited wire type (4 << 3 | 2). A second occurrence
				// merges into the existing GemStone instead of replacing it.
				case 34:
					if (instance.UpgradeStarGemStone == null)
						instance.UpgradeStarGemStone = GemStone.DeserializeLengthDelimited(stream);
					else
						GemStone.DeserializeLengthDelimited(stream, instance.UpgradeStarGemStone);
					return true;
				// 42 is field 5, length-delimited, and each occurrence appends a new LeaderInfo.
				case 42:
					instance.ChangedLeaders.Add(LeaderInfo.DeserializeLengthDelimited(stream));
					return true;
				default:
					return false;
			}
		}

		public static void Serialize(Stream stream, GemStoneUpgradeStarS2C instance)
		{
			// ErrCode and CurCoin are written even when zero, so every encoded reply starts with
			// at least 08 00 10 00.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
			if (instance.DelInstId != null)
			{
				foreach (int id in instance.DelInstId)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)id);
				}
			}
			if (instance.UpgradeStarGemStone != null)
			{
				stream.WriteByte(34);
				// The nested message is encoded into a side buffer first because its byte length
				// must be written before its contents. GetBuffer returns the underlying array,
				// which can be longer than the data, so only length bytes are copied.
				using (MemoryStream ms = new MemoryStream())
				{
					GemStone.Serialize(ms, instance.UpgradeStarGemStone);
					uint length = (uint)ms.Length;
					ProtocolParser.WriteUInt32(stream, length);
					stream.Write(ms.GetBuffer(), 0, (int)length);
				}
			}
			if (instance.ChangedLeaders != null)
			{
				// Each leader gets its own key, length and body. An empty list writes nothing,
				// just as a null one does.
				foreach (LeaderInfo leader in instance.ChangedLeaders)
				{
					stream.WriteByte(42);
					using (MemoryStream ms = new MemoryStream())
					{
						LeaderInfo.Serialize(ms, leader);
						uint length = (uint)ms.Length;
						ProtocolParser.WriteUInt32(stream, length);
						stream.Write(ms.GetBuffer(), 0, (int)length);
					}
				}
			}
		}

		public static byte[] SerializeToBytes(GemStoneUpgradeStarS2C instance)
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

		private int _CurCoin = default(int);
		public int CurCoin
		{
			get { return _CurCoin; }
			set { _CurCoin = value; }
		}

		private List<int> _DelInstId = null;
		public List<int> DelInstId
		{
			get { return _DelInstId; }
			set { _DelInstId = value; }
		}

		private GemStone _UpgradeStarGemStone = null;
		public GemStone UpgradeStarGemStone
		{
			get { return _UpgradeStarGemStone; }
			set { _UpgradeStarGemStone = value; }
		}

		private List<LeaderInfo> _ChangedLeaders = null;
		public List<LeaderInfo> ChangedLeaders
		{
			get { return _ChangedLeaders; }
			set { _ChangedLeaders = value; }
		}
	}
	
}

#endregion
