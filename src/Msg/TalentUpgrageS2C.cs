/*
 * Encodes and decodes a reply made of an error code, two counters and an optional nested
 * TalentInfo message, in the protocol buffers wire format. The convenience overloads create or
 * wrap an instance and a stream, then call one of three readers that stop at the end of the
 * stream, at a length prefix read from the stream, or at a length the caller gives. The nested
 * message is the only length-delimited field, so it is the one part that Serialize must measure
 * before writing it, and the one part that the readers hand off to TalentInfo's own
 * length-delimited reader.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{	
	[System.Serializable()]
	public class TalentUpgrageS2C
		{
		public TalentUpgrageS2C ()
		{
		}
		
		public int ErrCode { get; set; }
		
		/// <summary>
		/// Null means absent: Serialize leaves it out, and the readers leave it null unless a field
		/// 2 key appears.
		/// </summary>
		public Msg.TalentInfo TalentInfo { get; set; }
		
		public int CurCoin { get; set; }
		
		public int CurHammer { get; set; }
		
		public static Msg.TalentUpgrageS2C Deserialize(System.IO.Stream stream)
		{
			Msg.TalentUpgrageS2C instance = new Msg.TalentUpgrageS2C();
			Deserialize(stream, instance);
			return instance;
		}

		public static Msg.TalentUpgrageS2C DeserializeLengthDelimited(System.IO.Stream stream)
		{
			Msg.TalentUpgrageS2C instance = new Msg.TalentUpgrageS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static Msg.TalentUpgrageS2C DeserializeLength(System.IO.Stream stream, int length)
		{
			Msg.TalentUpgrageS2C instance = new Msg.TalentUpgrageS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}

        public static Msg.TalentUpgrageS2C Deserialize(byte[] buffer)
        {
            Msg.TalentUpgrageS2C instance = new Msg.TalentUpgrageS2C();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

		/// <summary>
		/// Fields absent from the buffer keep the values the instance already had, including any
		/// existing TalentInfo.
		/// </summary>
		public static Msg.TalentUpgrageS2C Deserialize(byte[] buffer, Msg.TalentUpgrageS2C instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

		public const int ErrCodeFieldID = 1;
		/// <summary>
		/// Key bytes follow from these numbers: ErrCode 8, TalentInfo 18 (field 2, length-delimited
		/// wire type 2), CurCoin 24, CurHammer 32.
		/// </summary>
		public const int TalentInfoFieldID = 2;
		public const int CurCoinFieldID = 3;
		public const int CurHammerFieldID = 4;
		
		public static Msg.TalentUpgrageS2C Deserialize(System.IO.Stream stream, Msg.TalentUpgrageS2C instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					break;
				}
					
				switch (keyByte)
				{
					case 8:
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						// The nested reader consumes its own length prefix; if a TalentInfo
						// already exists it is filled in place, so a second field 2 in the stream
						// merges into the first rather than replacing it.
						if (instance.TalentInfo == null)
							instance.TalentInfo = Msg.TalentInfo.DeserializeLengthDelimited(stream);
						else
							Msg.TalentInfo.DeserializeLengthDelimited(stream, instance.TalentInfo);
						continue;
					case 24:
						instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.CurHammer = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Multi-byte or unknown keys are completed by ReadKey; field 0 is treated
						// as corruption, and any other unknown field is skipped so that the next
						// key lines up.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		
	
		public static Msg.TalentUpgrageS2C DeserializeLengthDelimited(System.IO.Stream stream, Msg.TalentUpgrageS2C instance)
		{
			// The limit is the prefix value plus the position reached after reading it, so the
			// loop stops exactly at the end of this reply.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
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
						if (instance.TalentInfo == null)
							instance.TalentInfo = Msg.TalentInfo.DeserializeLengthDelimited(stream);
						else
							Msg.TalentInfo.DeserializeLengthDelimited(stream, instance.TalentInfo);
						continue;
					case 24:
						instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.CurHammer = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			// If the last field's value overran the limit, the position ends beyond it and the
			// read fails.
			if (stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");
			
			return instance;
		}

		public static Msg.TalentUpgrageS2C DeserializeLength(System.IO.Stream stream, int length, Msg.TalentUpgrageS2C instance)
		{
			long limit = stream.Position + length;
			while (stream.Position < limit)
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
						if (instance.TalentInfo == null)
							instance.TalentInfo = Msg.TalentInfo.DeserializeLengthDelimited(stream);
						else
							Msg.TalentInfo.DeserializeLengthDelimited(stream, instance.TalentInfo);
						continue;
					case 24:
						instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.CurHammer = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if (stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");
			
			return instance;
		}
		
		public static void Serialize(System.IO.Stream stream, Msg.TalentUpgrageS2C instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
			// A null TalentInfo is left out entirely; the scalar fields are always written, even
			// when zero.
			if(instance.TalentInfo != null)
			{
				stream.WriteByte(18);
				// The nested message goes into a scratch stream first, because its byte length
				// must be written before its bytes.
				using (var msTalentInfo = new MemoryStream())
				{
					Msg.TalentInfo.Serialize(msTalentInfo, instance.TalentInfo);
					uint szTalentInfo = (uint)msTalentInfo.Length;
					ProtocolParser.WriteUInt32(stream, szTalentInfo);
					// GetBuffer can return an array larger than the data, so only szTalentInfo
					// bytes are copied.
					stream.Write(msTalentInfo.GetBuffer(), 0, (int)szTalentInfo);
				}
			}
			// With ErrCode 0, no TalentInfo, CurCoin 100 and CurHammer 2, the whole output is 08
			// 00 18 64 20 02.
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.CurHammer);
		}
		
        public static byte[] SerializeToBytes(Msg.TalentUpgrageS2C instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray returns only the bytes written, not the stream's spare capacity.
                return ms.ToArray();
            }
        }

	}
	
}
