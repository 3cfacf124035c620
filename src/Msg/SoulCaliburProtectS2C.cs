/*
 * Reads and writes a server reply holding an error code and one SoulCalibur record in protocol
 * buffer wire format, using the ProtocolParser helpers for varints and keys. Every Deserialize
 * overload ends in one of three loops, which differ only in where they stop: at end of stream, at
 * a length read from a varint prefix, or at a length the caller gives. Each loop matches the
 * one-byte keys 8 and 18 directly and passes any other key to ReadKey and SkipKey. Serialize
 * always writes both fields and puts the record after its byte length.
 */
using System;
using System.Linq;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Msg
{
	[global::System.Serializable]
	public class SoulCaliburProtectS2C
	{
		public SoulCaliburProtectS2C() {}
		
		/// <summary>
		/// 错误码
		/// </summary>
		public int ErrCode { get; set; }

		/// <summary>
		/// 兵魂信息
		/// </summary>
		public SoulCalibur SoulCaliburInfo { get; set; }

		/// <summary>
		/// Each key byte below is the field number shifted left three bits plus the wire type, so
		/// field 1 as a varint gives 8 and field 2 as a length-delimited block gives 18.
		/// </summary>
		public const int ErrCodeFieldID = 1;
		public const int SoulCaliburInfoFieldID = 2;
		public static SoulCaliburProtectS2C Deserialize(Stream stream)
		{
            SoulCaliburProtectS2C instance = new SoulCaliburProtectS2C();
			Deserialize(stream, instance);
			return instance;
		}
		public static SoulCaliburProtectS2C DeserializeLengthDelimited(Stream stream)
		{
            SoulCaliburProtectS2C instance = new SoulCaliburProtectS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static SoulCaliburProtectS2C DeserializeLength(Stream stream, int length)
		{
            SoulCaliburProtectS2C instance = new SoulCaliburProtectS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static SoulCaliburProtectS2C Deserialize(byte[] buffer)
		{
			SoulCaliburProtectS2C instance = new SoulCaliburProtectS2C();
            // An empty buffer ends the loop at once, leaving ErrCode 0 and SoulCaliburInfo null.
            using (var ms = new MemoryStream(buffer))
    		    Deserialize(ms, instance);
			return instance;
		}
		public static SoulCaliburProtectS2C Deserialize(byte[] buffer, SoulCaliburProtectS2C instance)
		{
            using (var ms = new MemoryStream(buffer))
			    Deserialize(ms, instance);
			return instance;
		}
		public static SoulCaliburProtectS2C Deserialize(Stream stream, SoulCaliburProtectS2C instance)
		{
			// Reads until ReadByte returns -1, because nothing in the data marks where the message
			// ends, so the stream must hold this message alone.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
				case 8:
					// The varint is read as 64 bits and cut to int, which restores a negative code
					// that Serialize sign-extended.
					instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 18:
					// A second field 2 merges into the record already present instead of replacing
					// it, and so does reading into an instance that already has one.
					if (instance.SoulCaliburInfo == null)
						instance.SoulCaliburInfo = SoulCalibur.DeserializeLengthDelimited(stream);
					else
						SoulCalibur.DeserializeLengthDelimited(stream, instance.SoulCaliburInfo);
					continue;
				}
				// Any key not matched above is decoded in full so SkipKey can step over its
				// payload by wire type. This includes multi-byte keys and fields 1 or 2 under
				// another wire type.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Field 0 is never valid, and key bytes 0 through 7 decode to it, so a stray
					// zero byte stops the read here.
					case 0:
										throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    default:
                        ProtocolParser.SkipKey(stream, key);
					    break;
				}
			}
				
			
			return instance;
		}
		public static SoulCaliburProtectS2C DeserializeLengthDelimited(Stream stream, SoulCaliburProtectS2C instance)
		{
			// The limit is an absolute position, so the stream must report Position, as a
			// MemoryStream does.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
				case 8:
					instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 18:
					if (instance.SoulCaliburInfo == null)
						instance.SoulCaliburInfo = SoulCalibur.DeserializeLengthDelimited(stream);
					else
						SoulCalibur.DeserializeLengthDelimited(stream, instance.SoulCaliburInfo);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
										throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    default:
                        ProtocolParser.SkipKey(stream, key);
					    break;
				}
			}
			
			// Position ends past the limit only when a payload crosses it. With limit 10 and a
			// three-byte varint starting at 8, Position ends at 11 and this throws.
			if(stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");
			return instance;
		}
		public static SoulCaliburProtectS2C DeserializeLength(Stream stream, int length, SoulCaliburProtectS2C instance)
		{
			// Works like the length-delimited reader, except the caller supplies the byte count
			// instead of it being read from the stream.
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
				case 8:
					instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 18:
					if (instance.SoulCaliburInfo == null)
						instance.SoulCaliburInfo = SoulCalibur.DeserializeLengthDelimited(stream);
					else
						SoulCalibur.DeserializeLengthDelimited(stream, instance.SoulCaliburInfo);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
										throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    default:
                        ProtocolParser.SkipKey(stream, key);
					    break;
				}
			}
			
			if(stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");
			return instance;
		}
		public static void Serialize(Stream stream, SoulCaliburProtectS2C instance)
		{
			stream.WriteByte(8);
			// The cast sign-extends a negative ErrCode, so -1 becomes 0xFFFFFFFFFFFFFFFF and takes
			// ten varint bytes.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            // Field 2 is required, and field 1 is already on the stream when this check throws.
            if (instance.SoulCaliburInfo == null)
                throw new ArgumentNullException("SoulCaliburInfo", "Required by proto specification.");
			stream.WriteByte(18);
			// The record is written to a scratch stream first because its length must come before
			// its bytes. A 5-byte record goes out as 18, then 5, then the 5 bytes.
			using (var ms = new MemoryStream())
			{
				SoulCalibur.Serialize(ms, instance.SoulCaliburInfo);
				var data = ms.ToArray();
				ProtocolParser.WriteUInt32(stream, (uint)data.Length);
				stream.Write(data, 0, data.Length);
			}
		}
		/// <summary>
		/// Builds the whole message in memory and throws as Serialize does when SoulCaliburInfo is
		/// null.
		/// </summary>
		public static byte[] SerializeToBytes(SoulCaliburProtectS2C instance)
		{
			using (var ms = new MemoryStream())
			{
				SoulCaliburProtectS2C.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
	
}
