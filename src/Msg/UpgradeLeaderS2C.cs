/*
 * Encodes and decodes a reply holding an ErrCode, a LeaderInfo, a CurCoin amount and an optional
 * Material, in protocol buffer wire format. Deserialize variants differ only in how the end of the
 * message is found: the stream end, a varint length prefix, or a caller-given length. Nested
 * LeaderInfo and Material values are read by their own length-delimited readers. Serialize writes
 * fields in number order, requires Leader to be set, and omits Material when it is null.
 */
#pragma warning disable 1591, 0612, 3021

using System;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Msg
{
	[global::System.Serializable]
	public class UpgradeLeaderS2C
	{
		/// <summary>
		/// Key bytes are field number times eight plus wire type. ErrCode (8) and CurCoin (24) are
		/// varints, while Leader is 2*8+2 = 18 and Material is 4*8+2 = 34, both length-delimited.
		/// </summary>
		public const int ErrCodeFieldID = 1;
		public const int LeaderFieldID = 2;
		public const int CurCoinFieldID = 3;
		public const int MaterialFieldID = 4;

		public UpgradeLeaderS2C() {}
		
		private int _ErrCode;
		public int ErrCode
		{
			get { return _ErrCode; }
			set { _ErrCode = value; }
		}
		/// <summary>
		/// Null until decoded or assigned, and Serialize throws if it is still null.
		/// </summary>
		private LeaderInfo _Leader = null;
		public LeaderInfo Leader
		{
			get { return _Leader; }
			set { _Leader = value; }
		}
		private int _CurCoin;
		public int CurCoin
		{
			get { return _CurCoin; }
			set { _CurCoin = value; }
		}
		/// <summary>
		/// Optional nested message. When it is null, Serialize leaves field 4 out entirely, and a
		/// decoded message without field 4 leaves it null.
		/// </summary>
		private Material _Material = null;
		public Material Material
		{
			get { return _Material; }
			set { _Material = value; }
		}

		public static UpgradeLeaderS2C Deserialize(Stream stream)
		{
			var instance = new UpgradeLeaderS2C();
			Deserialize(stream, instance);
			return instance;
		}

		public static UpgradeLeaderS2C DeserializeLengthDelimited(Stream stream)
		{
			var instance = new UpgradeLeaderS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static UpgradeLeaderS2C DeserializeLength(Stream stream, int length)
		{
			var instance = new UpgradeLeaderS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static UpgradeLeaderS2C Deserialize(byte[] buffer)
		{
			var instance = new UpgradeLeaderS2C();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static UpgradeLeaderS2C Deserialize(byte[] buffer, UpgradeLeaderS2C instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Reads up to the end of the stream. Scalars are overwritten when their field appears, and
		/// nested objects are created on first sight.
		/// </summary>
		public static UpgradeLeaderS2C Deserialize(Stream stream, UpgradeLeaderS2C instance)
		{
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
						// If Leader already exists, for example on a reused instance or when field
						// 2 appears twice, the existing object is passed to the reader to be
						// filled rather than replaced.
						if(instance.Leader == null)
							instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
						else
							LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
						continue;
					case 24:
						instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						// Same pattern as Leader: a new Material is created only when none is
						// present yet.
						if(instance.Material == null)
							instance.Material = Msg.Material.DeserializeLengthDelimited(stream);
						else
							Msg.Material.DeserializeLengthDelimited(stream, instance.Material);
						continue;
				}

				// Keys outside the fast path are read in full. Zero is rejected, and any other
				// field number is skipped according to its wire type.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					default:
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		
		public static UpgradeLeaderS2C DeserializeLengthDelimited(Stream stream, UpgradeLeaderS2C instance)
		{
			// The limit is the length prefix plus the position right after that prefix. Nested
			// Leader and Material reads must finish at or before it.
			long limit = (long)ProtocolParser.ReadUInt32(stream) + stream.Position;
			while (true)
			{
				// Equality ends the message. Going past the limit means a nested read consumed
				// more bytes than this message declared, and the method throws.
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					else
						throw new InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.Leader == null)
							instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
						else
							LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
						continue;
					case 24:
						instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if(instance.Material == null)
							instance.Material = Msg.Material.DeserializeLengthDelimited(stream);
						else
							Msg.Material.DeserializeLengthDelimited(stream, instance.Material);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					default:
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}

		public static UpgradeLeaderS2C DeserializeLength(Stream stream, int length, UpgradeLeaderS2C instance)
		{
			// For example, starting at position 20 with a length of 30 sets the limit at 50, and
			// the loop stops there.
			long limit = stream.Position + length;
			while (true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					else
						throw new InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.Leader == null)
							instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
						else
							LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
						continue;
					case 24:
						instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if(instance.Material == null)
							instance.Material = Msg.Material.DeserializeLengthDelimited(stream);
						else
							Msg.Material.DeserializeLengthDelimited(stream, instance.Material);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					default:
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		/// <summary>
		/// Writes ErrCode, Leader, CurCoin and, when set, Material, in that order.
		/// </summary>
		public static void Serialize(Stream stream, UpgradeLeaderS2C instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
		// The check runs after field 1 has been written, so when it throws, the stream already
		// holds the ErrCode bytes.
		if(instance.Leader == null)
			throw new ArgumentNullException("Leader", "Required by proto specification.");
			stream.WriteByte(18);
			// The nested message is serialized first so that its length can precede it.
			using (var memStream = new MemoryStream())
			{
				LeaderInfo.Serialize(memStream, instance.Leader);
				uint msgLength = (uint)memStream.Length;
				ProtocolParser.WriteUInt32(stream, msgLength);
			
			// Copies only the measured bytes, because GetBuffer can return an array larger than
			// the data.
			stream.Write(memStream.GetBuffer(), 0, (int)msgLength);
			}
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
		// A null Material writes no key and no bytes, and decoding such output leaves Material
		// null.
		if(instance.Material != null)
		{
			stream.WriteByte(34);
			using (var memStream = new MemoryStream())
			{
				Msg.Material.Serialize(memStream, instance.Material);
				uint msgLength = (uint)memStream.Length;
				ProtocolParser.WriteUInt32(stream, msgLength);
			
			stream.Write(memStream.GetBuffer(), 0, (int)msgLength);
			}
		}
		}
		
		public static byte[] SerializeToBytes(UpgradeLeaderS2C instance)
		{
			using (var stream = new MemoryStream())
			{
				Serialize(stream, instance);
				// ToArray returns only the written bytes, not the MemoryStream's spare capacity.
				return stream.ToArray();
			}
		}
	}

}
