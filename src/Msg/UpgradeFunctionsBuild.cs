/*
 * Encodes and decodes a message that holds a single integer, BuildId, in the protocol buffers wire
 * format, using the SilentOrbit ProtocolParser helpers. The creating and buffer overloads feed one
 * of three readers, which differ only in how they find the end of the message. Serialize always
 * writes the one field.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{	
	[System.Serializable()]
	public class UpgradeFunctionsBuild
	{
		public UpgradeFunctionsBuild ()
		{
		}
		
		public int BuildId { get; set; }
		
		public static Msg.UpgradeFunctionsBuild Deserialize(System.IO.Stream stream)
		{
			Msg.UpgradeFunctionsBuild instance = new Msg.UpgradeFunctionsBuild();
			Deserialize(stream, instance);
			return instance;
		}

		public static Msg.UpgradeFunctionsBuild DeserializeLengthDelimited(System.IO.Stream stream)
		{
			Msg.UpgradeFunctionsBuild instance = new Msg.UpgradeFunctionsBuild();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static Msg.UpgradeFunctionsBuild DeserializeLength(System.IO.Stream stream, int length)
		{
			Msg.UpgradeFunctionsBuild instance = new Msg.UpgradeFunctionsBuild();
			DeserializeLength(stream, length, instance);
			return instance;
		}

        public static Msg.UpgradeFunctionsBuild Deserialize(byte[] buffer)
        {
            Msg.UpgradeFunctionsBuild instance = new Msg.UpgradeFunctionsBuild();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

		/// <summary>
		/// Reuses the caller's instance; if the buffer has no field 1, BuildId keeps its previous
		/// value.
		/// </summary>
		public static Msg.UpgradeFunctionsBuild Deserialize(byte[] buffer, Msg.UpgradeFunctionsBuild instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

		/// <summary>
		/// Field 1 with the varint wire type gives the key byte 8 (1 &lt;&lt; 3 | 0).
		/// </summary>
		public const int BuildIdFieldID = 1;
		
		public static Msg.UpgradeFunctionsBuild Deserialize(System.IO.Stream stream, Msg.UpgradeFunctionsBuild instance)
		{
			// Stops only at end of stream, so trailing bytes from another message would be parsed
			// as part of this one.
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
						// The 64-bit varint is cast back to int, which restores negative values
						// that Serialize sign-extended; if the field appears more than once, the
						// last value wins.
						instance.BuildId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// A key other than 8 is completed by ReadKey and then skipped, so newer
						// fields do not stop the read; field 0 signals a corrupt stream.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		
	
		public static Msg.UpgradeFunctionsBuild DeserializeLengthDelimited(System.IO.Stream stream, Msg.UpgradeFunctionsBuild instance)
		{
			// The length prefix is relative to the position after the prefix itself, which is why
			// the position is added only after ReadUInt32 returns.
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
						instance.BuildId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			// If the position ends beyond the limit, a value overran the declared length, and the
			// read fails instead of returning.
			if (stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");
			
			return instance;
		}

		public static Msg.UpgradeFunctionsBuild DeserializeLength(System.IO.Stream stream, int length, Msg.UpgradeFunctionsBuild instance)
		{
			// The caller already knows the byte count, so no prefix is read; the same overrun
			// check applies at the end.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.BuildId = (int)ProtocolParser.ReadUInt64(stream);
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
		
		public static void Serialize(System.IO.Stream stream, Msg.UpgradeFunctionsBuild instance)
		{
			// BuildId 300 encodes as 08 AC 02: the varint holds the low seven bits (0x2C) with the
			// continuation bit set, then the remaining value 2.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildId);
		}
		
        public static byte[] SerializeToBytes(Msg.UpgradeFunctionsBuild instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

	}
	
}
