/*
 * Encodes and decodes a message of two integers in the protocol buffers wire format, using the
 * SilentOrbit ProtocolParser helpers. The overloads that take a stream or a buffer create or wrap
 * an instance, then pass it to one of three readers. The readers differ only in where they stop:
 * at the end of the stream, after a varint length prefix, or after a byte count the caller gives.
 * Serialize writes both fields back in field order.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{	
	[System.Serializable()]
	public class TalentUpgrage
	{
		public TalentUpgrage ()
		{
		}
		
		public int MemberId { get; set; }
		
		public int GiftType { get; set; }
		
		public static Msg.TalentUpgrage Deserialize(System.IO.Stream stream)
		{
			Msg.TalentUpgrage instance = new Msg.TalentUpgrage();
			Deserialize(stream, instance);
			return instance;
		}

		public static Msg.TalentUpgrage DeserializeLengthDelimited(System.IO.Stream stream)
		{
			Msg.TalentUpgrage instance = new Msg.TalentUpgrage();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static Msg.TalentUpgrage DeserializeLength(System.IO.Stream stream, int length)
		{
			Msg.TalentUpgrage instance = new Msg.TalentUpgrage();
			DeserializeLength(stream, length, instance);
			return instance;
		}

        public static Msg.TalentUpgrage Deserialize(byte[] buffer)
        {
            Msg.TalentUpgrage instance = new Msg.TalentUpgrage();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

		/// <summary>
		/// Fills the instance the caller passes in rather than a new one, so any field missing from
		/// the buffer keeps the value it already had.
		/// </summary>
		public static Msg.TalentUpgrage Deserialize(byte[] buffer, Msg.TalentUpgrage instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

		/// <summary>
		/// A key byte is the field number shifted left three bits, ORed with the wire type, so
		/// field 1 as a varint is 8 and field 2 is 16.
		/// </summary>
		public const int MemberIdFieldID = 1;
		public const int GiftTypeFieldID = 2;
		
		public static Msg.TalentUpgrage Deserialize(System.IO.Stream stream, Msg.TalentUpgrage instance)
		{
			// Reads until the stream runs out, so the message must fill the rest of the stream; an
			// empty stream returns the instance unchanged.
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
						// The varint is read as 64 bits and cast back to int, which undoes the
						// sign extension Serialize applies to negative values; a field that
						// appears again overwrites the earlier value.
						instance.MemberId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.GiftType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Any other byte may start a multi-byte key or belong to an unknown field;
						// ReadKey finishes the key, field 0 is rejected as corrupt, and SkipKey
						// steps over the value so parsing goes on at the next key.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		
	
		public static Msg.TalentUpgrage DeserializeLengthDelimited(System.IO.Stream stream, Msg.TalentUpgrage instance)
		{
			// The prefix counts the bytes after itself, so it is added to the position reached
			// after reading it: a prefix of 4 read at position 0 gives a limit of 5. The stream
			// must support Position.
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
						instance.MemberId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.GiftType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			// A value that ran past the limit leaves the position beyond it, and that case is an
			// error.
			if (stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");
			
			return instance;
		}

		public static Msg.TalentUpgrage DeserializeLength(System.IO.Stream stream, int length, Msg.TalentUpgrage instance)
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
						instance.MemberId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.GiftType = (int)ProtocolParser.ReadUInt64(stream);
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
		
		public static void Serialize(System.IO.Stream stream, Msg.TalentUpgrage instance)
		{
			// Both fields are always written, even when zero; MemberId 5 and GiftType 3 encode as
			// 08 05 10 03.
			stream.WriteByte(8);
			// The ulong cast sign-extends a negative int, so it takes the full ten varint bytes.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.MemberId);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.GiftType);
		}
		
        public static byte[] SerializeToBytes(Msg.TalentUpgrage instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

	}
	
}
