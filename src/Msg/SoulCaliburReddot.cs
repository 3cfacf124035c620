/*
 * Reads and writes a message that is only a list of SoulCalibur ids, each carried as its own
 * field-1 varint. Every Deserialize overload creates the list if it is missing and appends each id
 * in wire order. They stop at end of stream, at a varint length prefix, or at a caller-given
 * length. Serialize writes key 8 and the varint once per id, so an empty or null list produces
 * zero bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Msg
{
	[global::System.Serializable]
	public class SoulCaliburRedDot
	{
        public SoulCaliburRedDot() {}

		/// <summary>
		/// 兵魂的ID
		/// </summary>
		public List<int> SoulCaliburId { get; set; }

		public const int SoulCaliburIdFieldID = 1;
		public static SoulCaliburRedDot Deserialize(Stream stream)
		{
            SoulCaliburRedDot instance = new SoulCaliburRedDot();
			Deserialize(stream, instance);
			return instance;
		}
		public static SoulCaliburRedDot DeserializeLengthDelimited(Stream stream)
		{
            SoulCaliburRedDot instance = new SoulCaliburRedDot();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static SoulCaliburRedDot DeserializeLength(Stream stream, int length)
		{
            SoulCaliburRedDot instance = new SoulCaliburRedDot();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static SoulCaliburRedDot Deserialize(byte[] buffer)
		{
			SoulCaliburRedDot instance = new SoulCaliburRedDot();
            using (var ms = new MemoryStream(buffer))
    		    Deserialize(ms, instance);
			return instance;
		}
		public static SoulCaliburRedDot Deserialize(byte[] buffer, SoulCaliburRedDot instance)
		{
            using (var ms = new MemoryStream(buffer))
			    Deserialize(ms, instance);
			return instance;
		}
		public static SoulCaliburRedDot Deserialize(Stream stream, SoulCaliburRedDot instance)
		{
            // The list exists after any read, so an empty buffer decodes to an empty list, and
            // reading into an instance that already has ids appends to them.
            if (instance.SoulCaliburId == null)
					instance.SoulCaliburId = new List<int>();
			while (true)
			{
				int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                int i = (int)keyByte;
				switch (i)
				{
				case 8:
					// Duplicate ids are kept. The 64-bit varint is cut to int, so an id written
					// from a negative int comes back unchanged.
					instance.SoulCaliburId.Add((int)ProtocolParser.ReadUInt64(stream));
					continue;
				}
				// Only key byte 8 adds ids. Field 1 under any other wire type, such as a
				// length-delimited block with key byte 10, comes here, and its payload is skipped
				// without adding anything.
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
				
			
			return instance;
		}
		public static SoulCaliburRedDot DeserializeLengthDelimited(Stream stream, SoulCaliburRedDot instance)
		{
            if (instance.SoulCaliburId == null)
					instance.SoulCaliburId = new List<int>();
			// The prefix counts bytes, not ids. Ids 1 and 300 encode as 08 01 08 AC 02, a length
			// of 5.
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
					instance.SoulCaliburId.Add((int)ProtocolParser.ReadUInt64(stream));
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
			
			// Position passes the limit only when a varint runs across it, and that case throws
			// here.
			if(stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");
			return instance;
		}
		public static SoulCaliburRedDot DeserializeLength(Stream stream, int length, SoulCaliburRedDot instance)
		{
            if (instance.SoulCaliburId == null)
					instance.SoulCaliburId = new List<int>();
			// Uses the caller's length as the byte budget, and no prefix is read.
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
				case 8:
					instance.SoulCaliburId.Add((int)ProtocolParser.ReadUInt64(stream));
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
		public static void Serialize(Stream stream, SoulCaliburRedDot instance)
		{
            if (instance.SoulCaliburId != null)
            {
				foreach(int i in instance.SoulCaliburId)
				{
					stream.WriteByte(8);
					// The cast sign-extends negative ids to ten varint bytes, so -1 is written as
					// 08, then nine FF bytes, then 01.
					ProtocolParser.WriteUInt64(stream, (ulong)i);
				}
            }
		}
		public static byte[] SerializeToBytes(SoulCaliburRedDot instance)
		{
			using (var ms = new MemoryStream())
			{
				SoulCaliburRedDot.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
	
}
