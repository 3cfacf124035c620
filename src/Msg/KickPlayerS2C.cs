/*
 * Reads and writes a record holding a single int, ErrCode, as protocol buffers field 1 with the
 * varint wire type. There are three ways to read it. Deserialize consumes the stream to its end,
 * DeserializeLength reads a given number of bytes, and DeserializeLengthDelimited reads a varint
 * length prefix and then that many bytes. Each read can fill a new instance or an existing one.
 * SerializeToBytes wraps Serialize over a memory stream.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[global::System.Serializable]
	public class KickPlayerS2C
	{
		public const int ErrCodeFieldID = 1;

		public KickPlayerS2C(){}

		public static KickPlayerS2C Deserialize(Stream stream)
		{
			var instance = new KickPlayerS2C();
			Deserialize(stream, instance);
			return instance;
		}

		public static KickPlayerS2C DeserializeLengthDelimited(Stream stream)
		{
			var instance = new KickPlayerS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static KickPlayerS2C DeserializeLength(Stream stream, int length)
		{
			var instance = new KickPlayerS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static KickPlayerS2C Deserialize(byte[] buffer)
		{
			var instance = new KickPlayerS2C();
			using(var ms = new MemoryStream(buffer))
			{
				Deserialize(ms, instance);
			}
			return instance;
		}

		public static KickPlayerS2C Deserialize(byte[] buffer, KickPlayerS2C instance)
		{
			using(var ms = new MemoryStream(buffer))
			{
				Deserialize(ms, instance);
			}
			return instance;
		}

		/// <summary>
		/// Unknown fields are skipped rather than rejected, so input containing extra fields still
		/// decodes ErrCode.
		/// </summary>
		public static KickPlayerS2C Deserialize(Stream stream, KickPlayerS2C instance)
		{
			while(true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				if(keyByte == 8)
				{
					instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if(key.Field == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static KickPlayerS2C DeserializeLengthDelimited(Stream stream, KickPlayerS2C instance)
		{
			// The prefix is read as a varint and held in a long, so adding Position cannot
			// overflow for any 32-bit length.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					throw new InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new EndOfStreamException();
				if(keyByte == 8)
				{
					instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if(key.Field == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static KickPlayerS2C DeserializeLength(Stream stream, int length, KickPlayerS2C instance)
		{
			// A negative length puts the limit behind Position. The first check then sees Position
			// past the limit and throws InvalidOperationException.
			long limit = stream.Position + length;
			while(true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					throw new InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new EndOfStreamException();
				if(keyByte == 8)
				{
					instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if(key.Field == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static void Serialize(Stream stream, KickPlayerS2C instance)
		{
			// A negative ErrCode is cast to ulong and becomes a ten-byte varint. For example, -1
			// is written as 08 followed by nine FF bytes and 01, and the int cast on reading gives
			// back -1.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
		}

		public static byte[] SerializeToBytes(KickPlayerS2C instance)
		{
			// ToArray copies only the bytes actually written, and it runs before the using block
			// disposes the stream.
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public int ErrCode
		{
			get;set;
		}

	}

}
