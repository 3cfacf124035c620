/*
 * Reads and writes a message made of an integer Type, a list of Formation records, an
 * ArenaFormationSkillFunction value and a MasterId, in protocol buffer wire format, using the
 * SilentOrbit ProtocolBuffers helpers for varints, keys and skipping. Each Deserialize variant
 * without an instance argument creates an empty object and passes it to the matching instance
 * variant. Those variants loop over field keys until the stream ends, a length prefix is used up
 * or a given length is reached. Serialize writes the fields in number order, nesting each
 * Formation behind its own length, and SerializeToBytes wraps it to return a byte array.
 */
#pragma warning disable 1591, 0612, 3021

using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Msg
{
	[global::System.Serializable]
	public class LeaderFormationChanged
	{
		/// <summary>
		/// Field numbers from the schema. Each key byte in the switches is the field number shifted
		/// left by three plus the wire type, so field 2 as length-delimited (type 2) gives 2*8+2 =
		/// 18, and field 4 as a varint gives 4*8 = 32.
		/// </summary>
		public const int TypeFieldID = 1;
		public const int FormationFieldID = 2;
		public const int ArenaFormationSkillFunctionFieldID = 3;
		public const int MasterIdFieldID = 4;

		public LeaderFormationChanged() {}
		
		private int _Type;
		public int Type
		{
			get { return _Type; }
			set { _Type = value; }
		}
		/// <summary>
		/// Backs the repeated Formation field. It is null after construction until a deserializer
		/// or a caller sets it, and Serialize writes nothing for it while it is null.
		/// </summary>
		private List<Formation> _Formation;
		public List<Formation> Formation
		{
			get { return _Formation; }
			set { _Formation = value; }
		}
		private int _ArenaFormationSkillFunction;
		public int ArenaFormationSkillFunction
		{
			get { return _ArenaFormationSkillFunction; }
			set { _ArenaFormationSkillFunction = value; }
		}
		private int _MasterId;
		public int MasterId
		{
			get { return _MasterId; }
			set { _MasterId = value; }
		}

		public static LeaderFormationChanged Deserialize(Stream stream)
		{
			var instance = new LeaderFormationChanged();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects a varint length prefix ahead of the message body, the same framing Serialize
		/// uses for nested messages.
		/// </summary>
		public static LeaderFormationChanged DeserializeLengthDelimited(Stream stream)
		{
			var instance = new LeaderFormationChanged();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		/// <summary>
		/// Reads exactly length bytes of body, starting at the current stream position, with no
		/// prefix.
		/// </summary>
		public static LeaderFormationChanged DeserializeLength(Stream stream, int length)
		{
			var instance = new LeaderFormationChanged();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static LeaderFormationChanged Deserialize(byte[] buffer)
		{
			var instance = new LeaderFormationChanged();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static LeaderFormationChanged Deserialize(byte[] buffer, LeaderFormationChanged instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Treats every remaining byte of the stream as this one message, so no other data may
		/// follow it. Formation entries are appended, so an instance passed in with formations
		/// keeps them and gains the new ones.
		/// </summary>
		public static LeaderFormationChanged Deserialize(Stream stream, LeaderFormationChanged instance)
		{
		// Creates the list on demand so that field 2 entries can be added without a null check.
		if(instance.Formation == null)
			instance.Formation = new List<Formation>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// Fast path for one-byte keys with the expected wire type. A known field sent
					// with another wire type, or any multi-byte key, falls through to the general
					// reader below.
					case 8:
						// The varint is read as 64 bits and cast to int, which keeps only the low
						// 32 bits, so a negative value written by Serialize as a sign-extended
						// varint comes back unchanged.
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.Formation.Add(Msg.Formation.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.ArenaFormationSkillFunction = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.MasterId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}

				// Unknown fields are skipped using the wire type carried in their key, so a sender
				// with extra fields still decodes. Field number 0 is never valid and stops
				// decoding.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					default:
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		
		public static LeaderFormationChanged DeserializeLengthDelimited(Stream stream, LeaderFormationChanged instance)
		{
		if(instance.Formation == null)
			instance.Formation = new List<Formation>();
			// The limit is taken after the prefix is consumed. For example, if a one-byte prefix
			// of 5 is read at position 10, the position becomes 11 and the limit becomes 16.
			long limit = (long)ProtocolParser.ReadUInt32(stream) + stream.Position;
			while (true)
			{
				// Stops only when the last field ended exactly on the limit. A field whose data
				// ran past the limit throws instead of being accepted.
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					else
						throw new InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Here, reaching the end of the stream inside a declared length is an error,
				// whereas in the unbounded Deserialize it simply ends the message.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.Formation.Add(Msg.Formation.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.ArenaFormationSkillFunction = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.MasterId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					default:
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}

		public static LeaderFormationChanged DeserializeLength(Stream stream, int length, LeaderFormationChanged instance)
		{
		if(instance.Formation == null)
			instance.Formation = new List<Formation>();
			// Same bounded loop as the length-delimited form, but the caller supplies the body
			// length directly.
			long limit = stream.Position + length;
			while (true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					else
						throw new InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.Formation.Add(Msg.Formation.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.ArenaFormationSkillFunction = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.MasterId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					default:
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		/// <summary>
		/// Writes Type, ArenaFormationSkillFunction and MasterId even when they are zero, so the
		/// output is never empty. Formation entries are placed between fields 1 and 3, in list
		/// order.
		/// </summary>
		public static void Serialize(Stream stream, LeaderFormationChanged instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
		if(instance.Formation != null)
		{
			foreach(var current in instance.Formation)
			{
				stream.WriteByte(18);
				// Each nested message is first built in its own buffer, because its byte length
				// has to be written before its bytes.
				using (var memStream = new MemoryStream())
				{
					Msg.Formation.Serialize(memStream, current);
					uint msgLength = (uint)memStream.Length;
					ProtocolParser.WriteUInt32(stream, msgLength);
			
			// GetBuffer returns the stream's whole internal array, which can be longer than the
			// data written, so only msgLength bytes are copied.
			stream.Write(memStream.GetBuffer(), 0, (int)msgLength);
				}
			}
		}
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ArenaFormationSkillFunction);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.MasterId);
		}
		
		public static byte[] SerializeToBytes(LeaderFormationChanged instance)
		{
			using (var stream = new MemoryStream())
			{
				Serialize(stream, instance);
				// ToArray copies only the bytes actually written, not the spare capacity of the
				// internal buffer.
				return stream.ToArray();
			}
		}
	}

}
