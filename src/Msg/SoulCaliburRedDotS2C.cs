/*
 * Reads and writes a server reply holding an error code and a list of SoulCalibur records in
 * protocol buffer wire format. The three Deserialize loops differ only in where they stop: at end
 * of stream, at a varint length prefix, or at a caller-given length. Each field-2 entry (key byte
 * 18) is read as a length-prefixed record and appended, so the list keeps wire order. Serialize
 * writes the error code, then one key, length and body for each record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Msg
{
	[global::System.Serializable]
	public class SoulCaliburRedDotS2C
	{
		public SoulCaliburRedDotS2C() {}
		
		/// <summary>
		/// 错误码
		/// </summary>
		public int ErrCode { get; set; }

		/// <summary>
		/// 兵魂红点消除后的兵魂信息
		/// </summary>
		public List<SoulCalibur> SoulCaliburInfo { get; set; }

		public const int ErrCodeFieldID = 1;
		public const int SoulCaliburInfoFieldID = 2;
		public static SoulCaliburRedDotS2C Deserialize(Stream stream)
		{
            SoulCaliburRedDotS2C instance = new SoulCaliburRedDotS2C();
			Deserialize(stream, instance);
			return instance;
		}
		public static SoulCaliburRedDotS2C DeserializeLengthDelimited(Stream stream)
		{
            SoulCaliburRedDotS2C instance = new SoulCaliburRedDotS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static SoulCaliburRedDotS2C DeserializeLength(Stream stream, int length)
		{
            SoulCaliburRedDotS2C instance = new SoulCaliburRedDotS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static SoulCaliburRedDotS2C Deserialize(byte[] buffer)
		{
			SoulCaliburRedDotS2C instance = new SoulCaliburRedDotS2C();
            using (var ms = new MemoryStream(buffer))
    		    Deserialize(ms, instance);
			return instance;
		}
		public static SoulCaliburRedDotS2C Deserialize(byte[] buffer, SoulCaliburRedDotS2C instance)
		{
            using (var ms = new MemoryStream(buffer))
			    Deserialize(ms, instance);
			return instance;
		}
		public static SoulCaliburRedDotS2C Deserialize(Stream stream, SoulCaliburRedDotS2C instance)
		{
            // The list is created before reading, so a decoded reply always has a non-null list,
            // which is empty when no field 2 arrives. Reading into an instance that already holds
            // items appends to them.
            if (instance.SoulCaliburInfo == null)
					instance.SoulCaliburInfo = new List<SoulCalibur>();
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
					// Each key 18 adds a new element and nothing is merged, so two entries give
					// two records even if their contents are equal.
					instance.SoulCaliburInfo.Add(SoulCalibur.DeserializeLengthDelimited(stream));
					continue;
				}
				// Any other key is decoded in full and its payload skipped, so fields this class
				// does not know are dropped and the read goes on.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
										// Key bytes 0 to 7 decode to field 0, which never appears
										// in valid data, so the read stops here.
										throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    default:
                        ProtocolParser.SkipKey(stream, key);
					    break;
				}
			}
				
			
			return instance;
		}
		public static SoulCaliburRedDotS2C DeserializeLengthDelimited(Stream stream, SoulCaliburRedDotS2C instance)
		{
            if (instance.SoulCaliburInfo == null)
					instance.SoulCaliburInfo = new List<SoulCalibur>();
			// If the prefix is 0, limit equals the current position and the loop body never runs,
			// which leaves only ErrCode at its prior value and the list unchanged.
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
					instance.SoulCaliburInfo.Add(SoulCalibur.DeserializeLengthDelimited(stream));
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
			
			// Position passes the limit only when a field's payload crosses the end of this
			// message, and that case throws here instead of returning.
			if(stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");
			return instance;
		}
		public static SoulCaliburRedDotS2C DeserializeLength(Stream stream, int length, SoulCaliburRedDotS2C instance)
		{
            if (instance.SoulCaliburInfo == null)
					instance.SoulCaliburInfo = new List<SoulCalibur>();
			// The caller gives the byte count, so no prefix is read, but the same limit check
			// applies.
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
					instance.SoulCaliburInfo.Add(SoulCalibur.DeserializeLengthDelimited(stream));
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
		public static void Serialize(Stream stream, SoulCaliburRedDotS2C instance)
		{
			stream.WriteByte(8);
			// ErrCode is always written, even when it is 0, so a reply with no records still takes
			// the two bytes 08 00.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
            // A null list writes no field 2, which gives the same bytes as an empty list, and both
            // decode back to an empty list.
            if (instance.SoulCaliburInfo != null)
            {
				foreach(SoulCalibur i in instance.SoulCaliburInfo)
				{
					stream.WriteByte(18);
					// Each record is buffered to learn its length before its key, length and bytes
					// are written, so three records give three 18 keys in list order.
					using (var ms = new MemoryStream())
					{
						SoulCalibur.Serialize(ms, i);
						var data = ms.ToArray();
						ProtocolParser.WriteUInt32(stream, (uint)data.Length);
						stream.Write(data, 0, data.Length);
					}
				}
            }
		}
		public static byte[] SerializeToBytes(SoulCaliburRedDotS2C instance)
		{
			using (var ms = new MemoryStream())
			{
				SoulCaliburRedDotS2C.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
	
}
