/*
 * Reads and writes a record with one int, ErrorCode, stored as protocol buffers field 1 with the
 * varint wire type (key byte 8). Deserialize reads until the stream ends, DeserializeLength stops
 * after a byte count the caller gives, and DeserializeLengthDelimited reads that count from a
 * varint prefix. The overloads that create an instance build a new one and hand it to the matching
 * overloads that fill an instance. Serialize writes the single field with no length prefix.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[global::System.Serializable]
	public class ClearCoolingTimeS2c
	{
		public const int ErrorCodeFieldID = 1;

		public ClearCoolingTimeS2c(){}

		public static ClearCoolingTimeS2c Deserialize(Stream stream)
		{
			var instance = new ClearCoolingTimeS2c();
			Deserialize(stream, instance);
			return instance;
		}

		public static ClearCoolingTimeS2c DeserializeLengthDelimited(Stream stream)
		{
			var instance = new ClearCoolingTimeS2c();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ClearCoolingTimeS2c DeserializeLength(Stream stream, int length)
		{
			var instance = new ClearCoolingTimeS2c();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ClearCoolingTimeS2c Deserialize(byte[] buffer)
		{
			var instance = new ClearCoolingTimeS2c();
			using(var ms = new MemoryStream(buffer))
			{
				Deserialize(ms, instance);
			}
			return instance;
		}

		/// <summary>
		/// Fills the instance that is passed in. If the buffer has no field 1, ErrorCode keeps the
		/// value it had before.
		/// </summary>
		public static ClearCoolingTimeS2c Deserialize(byte[] buffer, ClearCoolingTimeS2c instance)
		{
			using(var ms = new MemoryStream(buffer))
			{
				Deserialize(ms, instance);
			}
			return instance;
		}

		public static ClearCoolingTimeS2c Deserialize(Stream stream, ClearCoolingTimeS2c instance)
		{
			while(true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				if(keyByte == 8)
				{
					// A repeated field 1 overwrites the earlier one, so the last value in the
					// stream wins.
					instance.ErrorCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if(key.Field == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static ClearCoolingTimeS2c DeserializeLengthDelimited(Stream stream, ClearCoolingTimeS2c instance)
		{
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
				// Reaching the end of the stream before the limit means the data was cut short, so
				// this throws instead of returning a partial message.
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new EndOfStreamException();
				if(keyByte == 8)
				{
					instance.ErrorCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if(key.Field == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static ClearCoolingTimeS2c DeserializeLength(Stream stream, int length, ClearCoolingTimeS2c instance)
		{
			// A length of 0 makes the limit equal the current position, so the loop ends at once
			// and the instance is left untouched.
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
					instance.ErrorCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if(key.Field == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static void Serialize(Stream stream, ClearCoolingTimeS2c instance)
		{
			// Always written, even for 0, so the smallest output is the two bytes 08 00. An
			// ErrorCode of 150 gives 08 96 01.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
		}

		public static byte[] SerializeToBytes(ClearCoolingTimeS2c instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public int ErrorCode
		{
			get;set;
		}

	}

}
