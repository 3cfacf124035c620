/*
 * Converts five message classes to and from the Protocol Buffers wire format, using the
 * SilentOrbit ProtocolParser helpers. Each class has the same static readers: a whole-stream
 * reader that stops at end of stream, a length-delimited reader that first reads a varint byte
 * count, and a fixed-length reader that takes the count from the caller. Each class also has a
 * writer and a byte-array writer. The readers switch on the first key byte, decode the known keys
 * inline, and pass every other key to ReadKey and SkipKey so unknown fields are passed over.
 * PvpBattleReadyS2C nests PvpBattleReady entries through that type's length-delimited reader and
 * its Serialize method.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using System.IO;
using SilentOrbit.ProtocolBuffers;
namespace Msg {

  #region Messages

	/// <summary>
	/// Holds a repeated list of PvpBattleReady entries under field 1 and an integer MySideId under
	/// field 2.
	/// </summary>
	[global::System.Serializable]
	public class PvpBattleReadyS2C {

		#region Properties

		/// <summary>
		/// Stays null on a new instance until a reader or caller sets it. Every reader creates an
		/// empty list when it is null, and Serialize writes nothing for a null list.
		/// </summary>
		public System.Collections.Generic.List<global::Msg.PvpBattleReady> Player { get; set; } // Player列表
		/// <summary>
		/// Written on every Serialize call, even when it is 0. A negative value is cast to ulong,
		/// so it takes the ten-byte varint form.
		/// </summary>
		public int MySideId { get; set; }

		#endregion
		#region Field IDs
		/// <summary>
		/// A field number shifted left by three and combined with the wire type gives the key bytes
		/// matched in the readers. Field 1 with wire type 2 (length-delimited) gives 1*8+2 = 10,
		/// and field 2 with wire type 0 (varint) gives 2*8+0 = 16.
		/// </summary>
		public const int PlayerFieldID = 1;
		public const int MySideIdFieldID = 2;

		#endregion

		#region Static Methods

		/// <summary>
		/// Reads until the stream ends, so the stream must hold exactly one message. For a message
		/// followed by other data, use the length-delimited reader.
		/// </summary>
		public static PvpBattleReadyS2C Deserialize(Stream stream)
		{
		  var instance = new PvpBattleReadyS2C();
			Deserialize(stream, instance);
			return instance;
		}
		
		
		/// <summary>
		/// Expects a varint byte count before the message body, which is the form Serialize writes
		/// for each nested Player entry.
		/// </summary>
		public static PvpBattleReadyS2C DeserializeLengthDelimited(Stream stream)
		{
			var instance = new PvpBattleReadyS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		
		/// <summary>
		/// The caller supplies the body size, so no prefix is read.
		/// </summary>
		public static PvpBattleReadyS2C DeserializeLength(Stream stream, int length)
		{
			var instance = new PvpBattleReadyS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// Wraps the buffer in a MemoryStream and reads the whole buffer as one message.
		/// </summary>
		public static PvpBattleReadyS2C Deserialize(byte[] buffer)
		{
			var instance = new PvpBattleReadyS2C();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Merges into an existing instance: scalar fields present in the buffer overwrite the old
		/// values, and Player entries are appended to the current list.
		/// </summary>
		public static PvpBattleReadyS2C Deserialize(byte[] buffer, PvpBattleReadyS2C instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static PvpBattleReadyS2C Deserialize(Stream stream, PvpBattleReadyS2C instance)
		{
            // Gives the Add calls below a list. An existing list is kept, so decoding into a
            // reused instance appends entries instead of replacing them.
            if(instance.Player == null)
                instance.Player = new System.Collections.Generic.List<global::Msg.PvpBattleReady>();

            while (true)
			{
				// ReadByte returns -1 only at end of stream, which is the normal exit here. In the
				// limited readers it is an error instead.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
					// Key 10 is field 1, length-delimited. The nested reader consumes its own
					// length prefix and body and leaves the stream at the next key. Each repeated
					// key adds one entry, in input order.
					case 10:
						instance.Player.Add(global::Msg.PvpBattleReady.DeserializeLengthDelimited(stream));
						continue;
					case 16:
						// Key 16 is field 2 as a varint. The 64-bit value is truncated to int, so
						// a value written as (ulong)(-1) reads back as -1. A later occurrence
						// overwrites an earlier one.
						instance.MySideId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Any other byte is the start of a key that may span several bytes,
						// because field numbers of 16 and up need more than one. ReadKey continues
						// decoding the varint from this first byte.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// No valid key has field number 0, so this points to misaligned or damaged
						// input rather than an unknown field.
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						// Moves past the value according to its wire type, so fields this class
						// does not know are ignored instead of failing the read.
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
		  return instance;
		}

   		public static PvpBattleReadyS2C DeserializeLengthDelimited(Stream stream, PvpBattleReadyS2C instance)
		{
            if(instance.Player == null)
                instance.Player = new System.Collections.Generic.List<global::Msg.PvpBattleReady>();
			// The prefix counts bytes from the position just after it, so adding Position turns it
			// into an absolute limit. This requires a stream that supports Position, such as
			// MemoryStream.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			// For example, if prefix 5 is read starting at Position 3, Position becomes 4 and the
			// limit is 9, so the loop reads bytes 4 through 8.
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Running out of data before the limit means the prefix claimed more bytes than
				// the stream holds.
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 10:
						instance.Player.Add(global::Msg.PvpBattleReady.DeserializeLengthDelimited(stream));
						continue;
					case 16:
						instance.MySideId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			// A field whose value crosses the limit leaves Position past it. The loop exit alone
			// does not catch that, so an exact match is required.
			if(stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");
		  return instance;
		}

		public static PvpBattleReadyS2C DeserializeLength(Stream stream, int length, PvpBattleReadyS2C instance)
		{
            if(instance.Player == null)
                instance.Player = new System.Collections.Generic.List<global::Msg.PvpBattleReady>();
			// Same loop as the length-delimited reader, but the limit comes from the caller's
			// length. A length of 0 reads nothing and only ensures the Player list exists.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 10:
						instance.Player.Add(global::Msg.PvpBattleReady.DeserializeLengthDelimited(stream));
						continue;
					case 16:
						instance.MySideId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if(stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");
		  return instance;
		}
		public static void Serialize(Stream stream, PvpBattleReadyS2C instance)
		{
            if (instance.Player != null)
            {
                foreach (global::Msg.PvpBattleReady i in instance.Player)
                {
                    // Each entry gets its own key 10 followed by a length and a body, so the list
                    // goes out as one record per element.
                    stream.WriteByte(10);
                    // The body goes to a scratch stream first, because its varint length must be
                    // written before it and is not known until the body is built.
                    using (var ms = new System.IO.MemoryStream())
                    {
                        global::Msg.PvpBattleReady.Serialize(ms, i);
                        uint pieceLength = (uint)ms.Length;
                        ProtocolParser.WriteUInt32(stream, pieceLength);
                        // GetBuffer returns the internal array, which can be longer than the data,
                        // so only pieceLength bytes are copied.
                        stream.Write(ms.GetBuffer(), 0, (int)pieceLength);
                    }
                }
            }
            // MySideId has no presence check, so even a default instance with a null list encodes
            // as the two bytes 16, 0.
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.MySideId);
		}
		public static byte[] SerializeToBytes(PvpBattleReadyS2C instance)
		{
			using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the written bytes, not the stream's spare capacity.
				return ms.ToArray();
			}
		}
		
		#endregion
	}
	
	/// <summary>
	/// Pairs an integer Type (field 1, varint, key 8) with a byte array Data (field 2,
	/// length-delimited, key 18).
	/// </summary>
	[global::System.Serializable]
	public class UDPPacket {

		#region Properties

		public int Type { get; set; }
		/// <summary>
		/// Null means absent: Serialize omits it, and the readers leave it untouched when key 18
		/// does not appear.
		/// </summary>
		public byte[] Data { get; set; }

		#endregion
		#region Field IDs
		public const int TypeFieldID = 1;
		public const int DataFieldID = 2;

		#endregion

		#region Static Methods

		public static UDPPacket Deserialize(Stream stream)
		{
		  var instance = new UDPPacket();
			Deserialize(stream, instance);
			return instance;
		}
		
		
		public static UDPPacket DeserializeLengthDelimited(Stream stream)
		{
			var instance = new UDPPacket();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		
		public static UDPPacket DeserializeLength(Stream stream, int length)
		{
			var instance = new UDPPacket();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static UDPPacket Deserialize(byte[] buffer)
		{
			var instance = new UDPPacket();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static UDPPacket Deserialize(byte[] buffer, UDPPacket instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Unlike PvpBattleReadyS2C, there is no list to prepare. A later key for the same field
		/// replaces the earlier value, so the last Type and the last Data read win.
		/// </summary>
		public static UDPPacket Deserialize(Stream stream, UDPPacket instance)
		{

            while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
					case 8:
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						// ReadBytes reads a varint length followed by that many bytes.
						instance.Data = ProtocolParser.ReadBytes(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
		  return instance;
		}

   		public static UDPPacket DeserializeLengthDelimited(Stream stream, UDPPacket instance)
		{
			// The limit is set after the prefix is read, so it marks the end of this message's
			// body, not of the prefix.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.Data = ProtocolParser.ReadBytes(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			// Catches a Data length or varint that ran past the declared body end.
			if(stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");
		  return instance;
		}

		public static UDPPacket DeserializeLength(Stream stream, int length, UDPPacket instance)
		{
			// If Position plus length runs past the end of the stream, ReadByte returns -1 and the
			// read throws EndOfStreamException.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.Data = ProtocolParser.ReadBytes(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if(stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");
		  return instance;
		}
		/// <summary>
		/// Type is written unconditionally. For example, Type 3 with a two-byte Data produces 8, 3,
		/// 18, 2 and then the two bytes.
		/// </summary>
		public static void Serialize(Stream stream, UDPPacket instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
			// A null Data writes nothing for field 2, while an empty array still writes key 18
			// followed by length 0.
			if (instance.Data != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, instance.Data);
			}
		}
		/// <summary>
		/// Returns a new array holding exactly the bytes Serialize wrote.
		/// </summary>
		public static byte[] SerializeToBytes(UDPPacket instance)
		{
			using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		#endregion
	}
	
	/// <summary>
	/// Same wire layout as UDPPacket, with field 1 named Index instead of Type. Only field numbers
	/// and wire types appear on the wire, so bytes from either class decode as the other.
	/// </summary>
	[global::System.Serializable]
	public class UDPDataPacket {

		#region Properties

		/// <summary>
		/// Read back through an int cast of the varint, so a value beyond int range wraps instead
		/// of failing.
		/// </summary>
		public int Index { get; set; }
		public byte[] Data { get; set; }

		#endregion
		#region Field IDs
		public const int IndexFieldID = 1;
		public const int DataFieldID = 2;

		#endregion

		#region Static Methods

		public static UDPDataPacket Deserialize(Stream stream)
		{
		  var instance = new UDPDataPacket();
			Deserialize(stream, instance);
			return instance;
		}
		
		
		public static UDPDataPacket DeserializeLengthDelimited(Stream stream)
		{
			var instance = new UDPDataPacket();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		
		public static UDPDataPacket DeserializeLength(Stream stream, int length)
		{
			var instance = new UDPDataPacket();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static UDPDataPacket Deserialize(byte[] buffer)
		{
			var instance = new UDPDataPacket();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static UDPDataPacket Deserialize(byte[] buffer, UDPDataPacket instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Index arrives under key 8 and Data under key 18. Reading stops only at end of stream, so
		/// any trailing bytes are treated as further fields.
		/// </summary>
		public static UDPDataPacket Deserialize(Stream stream, UDPDataPacket instance)
		{

            while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
					case 8:
						instance.Index = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.Data = ProtocolParser.ReadBytes(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
		  return instance;
		}

   		public static UDPDataPacket DeserializeLengthDelimited(Stream stream, UDPDataPacket instance)
		{
			// The limit counts only the body that follows the prefix, not the prefix bytes
			// themselves.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.Index = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.Data = ProtocolParser.ReadBytes(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			// A value that overruns the body end leaves Position past the limit and is rejected
			// here.
			if(stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");
		  return instance;
		}

		public static UDPDataPacket DeserializeLength(Stream stream, int length, UDPDataPacket instance)
		{
			// The caller's length must cover the body exactly, because a shorter value makes the
			// final Position check throw once a field crosses it.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.Index = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.Data = ProtocolParser.ReadBytes(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if(stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");
		  return instance;
		}
		/// <summary>
		/// Index 0 is still written as 8, 0, so every encoded message contains an Index field.
		/// </summary>
		public static void Serialize(Stream stream, UDPDataPacket instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Index);
			if (instance.Data != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, instance.Data);
			}
		}
		public static byte[] SerializeToBytes(UDPDataPacket instance)
		{
			using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		#endregion
	}
	
	/// <summary>
	/// Carries a single integer Index as field 1 (varint, key 8). For example, Index 300 encodes as
	/// 8, 172, 2.
	/// </summary>
	[global::System.Serializable]
	public class UDPAckPacket {

		#region Properties

		public int Index { get; set; }

		#endregion
		#region Field IDs
		public const int IndexFieldID = 1;

		#endregion

		#region Static Methods

		public static UDPAckPacket Deserialize(Stream stream)
		{
		  var instance = new UDPAckPacket();
			Deserialize(stream, instance);
			return instance;
		}
		
		
		public static UDPAckPacket DeserializeLengthDelimited(Stream stream)
		{
			var instance = new UDPAckPacket();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		
		public static UDPAckPacket DeserializeLength(Stream stream, int length)
		{
			var instance = new UDPAckPacket();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static UDPAckPacket Deserialize(byte[] buffer)
		{
			var instance = new UDPAckPacket();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static UDPAckPacket Deserialize(byte[] buffer, UDPAckPacket instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// With only one known key, every byte other than 8 goes to ReadKey and SkipKey. That
		/// includes key 18, which the other packet classes use for Data, so one of their messages
		/// decodes here with only Index kept.
		/// </summary>
		public static UDPAckPacket Deserialize(Stream stream, UDPAckPacket instance)
		{

            while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
					case 8:
						instance.Index = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
		  return instance;
		}

   		public static UDPAckPacket DeserializeLengthDelimited(Stream stream, UDPAckPacket instance)
		{
			// The varint prefix gives the body size, and the limit marks where this message ends
			// in the stream.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.Index = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if(stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");
		  return instance;
		}

		public static UDPAckPacket DeserializeLength(Stream stream, int length, UDPAckPacket instance)
		{
			// Reading stops at the caller's limit, so bytes after it are left for the caller.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.Index = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if(stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");
		  return instance;
		}
		/// <summary>
		/// Index is never skipped, so the output always holds at least two bytes.
		/// </summary>
		public static void Serialize(Stream stream, UDPAckPacket instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Index);
		}
		public static byte[] SerializeToBytes(UDPAckPacket instance)
		{
			using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		#endregion
	}
	
	/// <summary>
	/// Same fields, keys and encoding as UDPPacket (Type under key 8, Data under key 18), so the
	/// two classes are interchangeable on the wire.
	/// </summary>
	[global::System.Serializable]
	public class UDPClientServerPacket {

		#region Properties

		public int Type { get; set; }
		public byte[] Data { get; set; }

		#endregion
		#region Field IDs
		public const int TypeFieldID = 1;
		public const int DataFieldID = 2;

		#endregion

		#region Static Methods

		public static UDPClientServerPacket Deserialize(Stream stream)
		{
		  var instance = new UDPClientServerPacket();
			Deserialize(stream, instance);
			return instance;
		}
		
		
		public static UDPClientServerPacket DeserializeLengthDelimited(Stream stream)
		{
			var instance = new UDPClientServerPacket();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		
		public static UDPClientServerPacket DeserializeLength(Stream stream, int length)
		{
			var instance = new UDPClientServerPacket();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static UDPClientServerPacket Deserialize(byte[] buffer)
		{
			var instance = new UDPClientServerPacket();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static UDPClientServerPacket Deserialize(byte[] buffer, UDPClientServerPacket instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Loops to end of stream, overwriting Type and Data each time their keys appear. Fields
		/// absent from the input keep the instance's prior values.
		/// </summary>
		public static UDPClientServerPacket Deserialize(Stream stream, UDPClientServerPacket instance)
		{

            while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
					case 8:
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.Data = ProtocolParser.ReadBytes(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
		  return instance;
		}

   		public static UDPClientServerPacket DeserializeLengthDelimited(Stream stream, UDPClientServerPacket instance)
		{
			// Needs a stream with Position support, because the limit is an absolute stream
			// position.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.Data = ProtocolParser.ReadBytes(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if(stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");
		  return instance;
		}

		public static UDPClientServerPacket DeserializeLength(Stream stream, int length, UDPClientServerPacket instance)
		{
			// The limit is absolute, computed from the current Position plus the caller's length.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (keyByte)
				{
					case 8:
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.Data = ProtocolParser.ReadBytes(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if(stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");
		  return instance;
		}
		/// <summary>
		/// Writes Type, then Data only when it is not null, the same order the keys are numbered.
		/// </summary>
		public static void Serialize(Stream stream, UDPClientServerPacket instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
			if (instance.Data != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, instance.Data);
			}
		}
		/// <summary>
		/// Serializes into a fresh MemoryStream and returns its contents as an array.
		/// </summary>
		public static byte[] SerializeToBytes(UDPClientServerPacket instance)
		{
			using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		#endregion
	}
	
  #endregion
  
}

#endregion Designer generated code
