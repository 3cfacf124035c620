/*
 * Reads and writes a record of three int fields (ActionID, ObjId, CostMoney) in the protocol
 * buffers wire format, with each field stored as a varint. The read overloads differ only in where
 * reading stops. Deserialize reads to the end of the stream, DeserializeLength stops after a byte
 * count the caller gives, and DeserializeLengthDelimited first reads that count from a varint
 * prefix. Overloads that build a new instance pass it to the overloads that fill a given instance,
 * so any field absent from the input keeps its earlier value.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[global::System.Serializable]
	public class ClearCoolingTime
	{
		/// <summary>
		/// Field numbers. The key bytes tested below are field &lt;&lt; 3 with wire type 0
		/// (varint), which gives 8, 16 and 24 for fields 1, 2 and 3.
		/// </summary>
		public const int ActionIDFieldID = 1;
		public const int ObjIdFieldID = 2;
		public const int CostMoneyFieldID = 3;

		public ClearCoolingTime(){}

		public static ClearCoolingTime Deserialize(Stream stream)
		{
			var instance = new ClearCoolingTime();
			Deserialize(stream, instance);
			return instance;
		}

		public static ClearCoolingTime DeserializeLengthDelimited(Stream stream)
		{
			var instance = new ClearCoolingTime();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static ClearCoolingTime DeserializeLength(Stream stream, int length)
		{
			var instance = new ClearCoolingTime();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ClearCoolingTime Deserialize(byte[] buffer)
		{
			var instance = new ClearCoolingTime();
			using(var ms = new MemoryStream(buffer))
			{
				Deserialize(ms, instance);
			}
			return instance;
		}

		public static ClearCoolingTime Deserialize(byte[] buffer, ClearCoolingTime instance)
		{
			using(var ms = new MemoryStream(buffer))
			{
				Deserialize(ms, instance);
			}
			return instance;
		}

		public static ClearCoolingTime Deserialize(Stream stream, ClearCoolingTime instance)
		{
			while(true)
			{
				// A -1 from ReadByte is the only normal exit, so this overload takes everything
				// left in the stream as one message.
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				if(keyByte == 8)
				{
					// The varint is read as 64 bits and then cast to int, which keeps only the low
					// 32 bits. This reverses the sign extension that Serialize applies to negative
					// values.
					instance.ActionID = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if(keyByte == 16)
				{
					instance.ObjId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if(keyByte == 24)
				{
					instance.CostMoney = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				// Any other key may span several bytes and is parsed in full before its value is
				// skipped, so unknown fields are ignored. Field 0 is never valid.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if(key.Field == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static ClearCoolingTime DeserializeLengthDelimited(Stream stream, ClearCoolingTime instance)
		{
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(true)
			{
				// Limit is an absolute position. For example, after a one-byte prefix of 4 the
				// position is 1, so the limit is 5. Stopping exactly on the limit ends the
				// message, while a field that runs past it is an error.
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
					instance.ActionID = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if(keyByte == 16)
				{
					instance.ObjId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if(keyByte == 24)
				{
					instance.CostMoney = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if(key.Field == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static ClearCoolingTime DeserializeLength(Stream stream, int length, ClearCoolingTime instance)
		{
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
					instance.ActionID = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if(keyByte == 16)
				{
					instance.ObjId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				if(keyByte == 24)
				{
					instance.CostMoney = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if(key.Field == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static void Serialize(Stream stream, ClearCoolingTime instance)
		{
			// All three fields are written even when zero. ActionID 5 gives 08 05, and CostMoney
			// 300 gives 18 AC 02 because 300 needs two 7-bit groups. No length prefix is written.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ActionID);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ObjId);
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.CostMoney);
		}

		public static byte[] SerializeToBytes(ClearCoolingTime instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public int ActionID
		{
			get;set;
		}

		public int ObjId
		{
			get;set;
		}

		public int CostMoney
		{
			get;set;
		}

	}

}
