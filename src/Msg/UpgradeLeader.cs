/*
 * Encodes and decodes a two-field request made of a LeaderId and an UpgradeType, both varint
 * integers, in protocol buffer wire format. The parameterless Deserialize variants create a new
 * object and defer to an instance variant. The instance variant reads keys until the stream ends,
 * a length prefix is consumed or a given length is reached, overwriting each field it meets.
 * Serialize writes both fields every time, and SerializeToBytes returns them as an array.
 */
#pragma warning disable 1591, 0612, 3021

using System;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Msg
{
	[global::System.Serializable]
	public class UpgradeLeader
	{
		/// <summary>
		/// Key bytes are field number times eight for varints, so LeaderId is 8 and UpgradeType is
		/// 16.
		/// </summary>
		public const int LeaderIdFieldID = 1;
		public const int UpgradeTypeFieldID = 2;

		public UpgradeLeader() {}
		
		private int _LeaderId;
		public int LeaderId
		{
			get { return _LeaderId; }
			set { _LeaderId = value; }
		}
		private int _UpgradeType;
		public int UpgradeType
		{
			get { return _UpgradeType; }
			set { _UpgradeType = value; }
		}

		public static UpgradeLeader Deserialize(Stream stream)
		{
			var instance = new UpgradeLeader();
			Deserialize(stream, instance);
			return instance;
		}

		public static UpgradeLeader DeserializeLengthDelimited(Stream stream)
		{
			var instance = new UpgradeLeader();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static UpgradeLeader DeserializeLength(Stream stream, int length)
		{
			var instance = new UpgradeLeader();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static UpgradeLeader Deserialize(byte[] buffer)
		{
			var instance = new UpgradeLeader();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static UpgradeLeader Deserialize(byte[] buffer, UpgradeLeader instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Fields absent from the input keep whatever value the passed instance already had. A
		/// field that appears twice keeps its last value.
		/// </summary>
		public static UpgradeLeader Deserialize(Stream stream, UpgradeLeader instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// Decodes the varint as 64 bits and keeps the low 32 through the int cast.
					case 8:
						instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.UpgradeType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}

				// Keys that are not the two expected single bytes are parsed in full. Field 0
				// throws, and other fields are skipped by wire type, so extra fields from a newer
				// schema are ignored.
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
		
		public static UpgradeLeader DeserializeLengthDelimited(Stream stream, UpgradeLeader instance)
		{
			// For example, a prefix of 4 read as one byte at position 0 makes the limit 1 + 4 = 5.
			long limit = (long)ProtocolParser.ReadUInt32(stream) + stream.Position;
			while (true)
			{
				// Ending exactly on the limit finishes the message, while passing it means a field
				// overran the declared length and throws.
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
						instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.UpgradeType = (int)ProtocolParser.ReadUInt64(stream);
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

		public static UpgradeLeader DeserializeLength(Stream stream, int length, UpgradeLeader instance)
		{
			// Same as the prefixed form, except that the caller gives the length of the body.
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
						instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.UpgradeType = (int)ProtocolParser.ReadUInt64(stream);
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
		/// Always writes four or more bytes, because both fields are emitted even when they are
		/// zero.
		/// </summary>
		public static void Serialize(Stream stream, UpgradeLeader instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.UpgradeType);
		}
		
		public static byte[] SerializeToBytes(UpgradeLeader instance)
		{
			using (var stream = new MemoryStream())
			{
				// The whole message is built in memory and then copied out without spare capacity.
				Serialize(stream, instance);
				return stream.ToArray();
			}
		}
	}

}
