/*
 * Encodes and decodes five game messages in the Protocol Buffers wire format using the SilentOrbit
 * ProtocolParser helpers: an attack, a skill cast, a ghost-monster order, a batch of nested
 * commands, and a list of leader names. Each class has three readers that share one field-matching
 * loop. Deserialize reads pairs until the stream ends. DeserializeLengthDelimited first reads a
 * varint byte count and stops there. DeserializeLength stops after a count given by the caller.
 * The byte-array and instance-less overloads only wrap these in a MemoryStream or a fresh
 * instance. Serialize writes each field as a key byte and its value, and nested messages are
 * written with a length prefix so that they can be read back with DeserializeLengthDelimited.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	/// <summary>
	/// Two varint fields: the source team id under key 8, which is (1 &lt;&lt; 3) | 0, and the
	/// target team id under key 16, which is (2 &lt;&lt; 3) | 0. Wire type 0 means varint.
	/// </summary>
	[System.Serializable]
	public class AttackCommand
	{
		/// <summary>
		/// The key bytes hard-coded below are these ids shifted left three bits, with the wire type
		/// in the low bits.
		/// </summary>
		public const int SrcTeamIdFieldID = 1;
		public const int DesTeamIdFieldID = 2;
		public int SrcTeamId { get; set; }
		public int DesTeamId { get; set; }

		public AttackCommand() {
		}
		/// <summary>
		/// Reads up to end of stream, so the stream must hold exactly one message; any trailing
		/// bytes would be parsed as more fields of it.
		/// </summary>
		public static AttackCommand Deserialize(Stream stream)
		{
			AttackCommand instance = new AttackCommand();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects a varint byte count before the fields, as written for nested or framed messages.
		/// </summary>
		public static AttackCommand DeserializeLengthDelimited(Stream stream)
		{
			AttackCommand instance = new AttackCommand();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static AttackCommand DeserializeLength(Stream stream, int length)
		{
			AttackCommand instance = new AttackCommand();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		/// <summary>
		/// The whole array is taken as one message with no length prefix.
		/// </summary>
		public static AttackCommand Deserialize(byte[] buffer)
		{
			AttackCommand instance = new AttackCommand();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Merges into an existing instance: a field missing from the buffer keeps its earlier
		/// value, and a repeated field overwrites it.
		/// </summary>
		public static AttackCommand Deserialize(byte[] buffer, AttackCommand instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static AttackCommand Deserialize(Stream stream, AttackCommand instance)
		{
			while (true)
			{
				// ReadByte returns -1 only at end of stream, which is the only normal exit from
				// this loop.
				int num = stream.ReadByte();
				if (num == -1)
				{
					break;
				}
				// Known keys are matched as single bytes. Any other byte goes to ReadKey, which
				// can read further bytes when the key varint is longer than one byte.
				if (num != 8)
				{
					if (num != 16)
					{
						Key key = ProtocolParser.ReadKey((byte)num, stream);
						uint field = key.Field;
						if (field != 0U)
						{
						}
						else
						{
							// Field number 0 never occurs in valid protobuf data, so reading it
							// means the parser has lost its place in the bytes.
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						}
						// Unknown fields are skipped according to their wire type, so extra fields
						// in the input do not stop the parse.
						ProtocolParser.SkipKey(stream, key);
					}
					else
					{
						// Varints are read as 64-bit values and truncated. For example, -1 written
						// as the ten-byte varint of 0xFFFFFFFFFFFFFFFF comes back as -1 after the
						// int cast.
						instance.DesTeamId = (int)ProtocolParser.ReadUInt64(stream);
					}
				}
				else
				{
					instance.SrcTeamId = (int)ProtocolParser.ReadUInt64(stream);
				}
			}
			return instance;
		}
		public static AttackCommand DeserializeLengthDelimited(Stream stream, AttackCommand instance)
		{
			// The prefix counts bytes from the position just after it. For example, a prefix of 4
			// read when Position becomes 10 gives an end of 14. The stream must support Position.
			long num = (long)ProtocolParser.ReadUInt32(stream);
			num += stream.Position;
			while (stream.Position < num)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Running out of data before the declared end is an error here, unlike in the
					// unbounded reader.
					throw new EndOfStreamException();
				}
				if (keyByte != 8)
				{
					if (keyByte != 16)
					{
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field != 0U)
						{
						}
						else
						{
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						}
						ProtocolParser.SkipKey(stream, key);
					}
					else
					{
						instance.DesTeamId = (int)ProtocolParser.ReadUInt64(stream);
					}
				}
				else
				{
					instance.SrcTeamId = (int)ProtocolParser.ReadUInt64(stream);
				}
			}
			// A value that runs over the declared end leaves Position past it. For example, with
			// an end of 14 and a varint ending at 15, this check throws.
			if (stream.Position != num)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}
		public static AttackCommand DeserializeLength(Stream stream, int length, AttackCommand instance)
		{
			// length counts bytes from the current position; a length of 0 reads nothing and
			// returns the instance unchanged.
			long num = stream.Position + (long)length;
			while (stream.Position < num)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				if (keyByte != 8)
				{
					if (keyByte != 16)
					{
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field != 0U)
						{
						}
						else
						{
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						}
						ProtocolParser.SkipKey(stream, key);
					}
					else
					{
						instance.DesTeamId = (int)ProtocolParser.ReadUInt64(stream);
					}
				}
				else
				{
					instance.SrcTeamId = (int)ProtocolParser.ReadUInt64(stream);
				}
			}
			if (stream.Position != num)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}
		/// <summary>
		/// Both fields are always written, even when zero, so two zero ids encode as the bytes 08
		/// 00 10 00.
		/// </summary>
		public static void Serialize(Stream stream, AttackCommand instance)
		{
			stream.WriteByte(8);
			// The cast through long sign-extends negative ids, so they survive the int cast on
			// read.
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.SrcTeamId));
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.DesTeamId));
		}
		/// <summary>
		/// ToArray copies only the bytes written, not the stream's spare capacity.
		/// </summary>
		public static byte[] SerializeToBytes(AttackCommand instance)
		{
			byte[] result;
			using (MemoryStream serializerMemoryStream = new MemoryStream())
			{
				AttackCommand.Serialize(serializerMemoryStream, instance);
				result = serializerMemoryStream.ToArray();
			}
			return result;
		}
	}

	/// <summary>
	/// Field 1 is a varint team id under key 8. Field 2 is a nested Vector3 sent length-delimited
	/// under key 18, which is (2 &lt;&lt; 3) | 2. Field 3 is a repeated varint list under key 24,
	/// with one key per element.
	/// </summary>
	[global::System.Serializable]
	public class SkillCommand
	{
		public const int SrcTeamIdFieldID = 1;
		public const int SkillDirEulerFieldID = 2;
		public const int TargetListFieldID = 3;
		public int SrcTeamId { get; set; }
		public Vector3 SkillDirEuler { get; set; }
		public List<int> TargetList { get; set; }

		public SkillCommand() {
		}
		public static SkillCommand Deserialize(Stream stream)
		{
			SkillCommand instance = new SkillCommand();
			Deserialize(stream, instance);
			return instance;
		}
		public static SkillCommand DeserializeLengthDelimited(Stream stream)
		{
			SkillCommand instance = new SkillCommand();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static SkillCommand DeserializeLength(Stream stream, int length)
		{
			SkillCommand instance = new SkillCommand();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static SkillCommand Deserialize(byte[] buffer)
		{
			SkillCommand instance = new SkillCommand();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static SkillCommand Deserialize(byte[] buffer, SkillCommand instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static SkillCommand Deserialize(Stream stream, SkillCommand instance)
		{
			// The list is created only when missing and is never cleared, so reading into an
			// instance that already has targets appends to them.
			if (instance.TargetList == null)
				instance.TargetList = new List<int>();
			while (true)
			{
				int num = stream.ReadByte();
				if (num == -1)
				{
					break;
				}
				if (num != 8)
				{
					if (num != 18)
					{
						if (num != 24)
						{
							Key key = ProtocolParser.ReadKey((byte)num, stream);
							uint field = key.Field;
							if (field != 0U)
							{
							}
							else
							{
								throw new Exception("Invalid field id: 0, something went wrong in the stream");
							}
							ProtocolParser.SkipKey(stream, key);
						}
						else
						{
							// Only the unpacked form is matched: each key-24 pair adds one
							// element, and a length-delimited field 3 (key 26) goes to the skip
							// branch.
							instance.TargetList.Add((int)ProtocolParser.ReadUInt64(stream));
						}
					}
					else
					{
						// An existing Vector3 is filled in place instead of replaced, in keeping
						// with the merge behaviour of the instance overloads.
						if (instance.SkillDirEuler == null)
						{
							instance.SkillDirEuler = Vector3.DeserializeLengthDelimited(stream);
						}
						else
						{
							Vector3.DeserializeLengthDelimited(stream, instance.SkillDirEuler);
						}
					}
				}
				else
				{
					instance.SrcTeamId = (int)ProtocolParser.ReadUInt64(stream);
				}
			}
			return instance;
		}
		public static SkillCommand DeserializeLengthDelimited(Stream stream, SkillCommand instance)
		{
			// As in the unbounded reader, the list is only created here, so the instance's
			// existing targets are kept and new ones are appended.
			if (instance.TargetList == null)
				instance.TargetList = new List<int>();
			long num = (long)ProtocolParser.ReadUInt32(stream);
			num += stream.Position;
			while (stream.Position < num)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				if (keyByte != 8)
				{
					if (keyByte != 18)
					{
						if (keyByte != 24)
						{
							Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
							uint field = key.Field;
							if (field != 0U)
							{
							}
							else
							{
								throw new Exception("Invalid field id: 0, something went wrong in the stream");
							}
							ProtocolParser.SkipKey(stream, key);
						}
						else
						{
							instance.TargetList.Add((int)ProtocolParser.ReadUInt64(stream));
						}
					}
					else
					{
						if (instance.SkillDirEuler == null)
						{
							instance.SkillDirEuler = Vector3.DeserializeLengthDelimited(stream);
						}
						else
						{
							Vector3.DeserializeLengthDelimited(stream, instance.SkillDirEuler);
						}
					}
				}
				else
				{
					instance.SrcTeamId = (int)ProtocolParser.ReadUInt64(stream);
				}
			}
			if (stream.Position != num)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}
		public static SkillCommand DeserializeLength(Stream stream, int length, SkillCommand instance)
		{
			// A length of 0 still leaves a non-null, possibly empty, TargetList on the instance.
			if (instance.TargetList == null)
				instance.TargetList = new List<int>();
			long num = stream.Position + (long)length;
			while (stream.Position < num)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				if (keyByte != 8)
				{
					if (keyByte != 18)
					{
						if (keyByte != 24)
						{
							Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
							uint field = key.Field;
							if (field != 0U)
							{
							}
							else
							{
								throw new Exception("Invalid field id: 0, something went wrong in the stream");
							}
							ProtocolParser.SkipKey(stream, key);
						}
						else
						{
							instance.TargetList.Add((int)ProtocolParser.ReadUInt64(stream));
						}
					}
					else
					{
						if (instance.SkillDirEuler == null)
						{
							instance.SkillDirEuler = Vector3.DeserializeLengthDelimited(stream);
						}
						else
						{
							Vector3.DeserializeLengthDelimited(stream, instance.SkillDirEuler);
						}
					}
				}
				else
				{
					instance.SrcTeamId = (int)ProtocolParser.ReadUInt64(stream);
				}
			}
			if (stream.Position != num)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}
		/// <summary>
		/// SkillDirEuler is left out when null, and TargetList writes nothing when null or empty.
		/// After Deserialize, either case reads back as an empty list, not null.
		/// </summary>
		public static void Serialize(Stream stream, SkillCommand instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.SrcTeamId));
			if (instance.SkillDirEuler != null)
			{
				stream.WriteByte(18);
				// The nested message is written to a scratch stream first, because its byte length
				// has to come before it.
				using (var ms = new MemoryStream())
				{
					Vector3.Serialize(ms, instance.SkillDirEuler);
					uint n = (uint)ms.Length;
					ProtocolParser.WriteUInt32(stream, n);
					// GetBuffer returns the internal array, which can be longer than Length, so
					// only the first n bytes are copied.
					stream.Write(ms.GetBuffer(), 0, (int)n);
				}
			}
			if (instance.TargetList != null)
			{
				foreach (int i in instance.TargetList)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)((long)i));
				}
			}
		}
		/// <summary>
		/// A SkillCommand with only the team id set encodes to just the key 8 and its varint.
		/// </summary>
		public static byte[] SerializeToBytes(SkillCommand instance)
		{
			byte[] result;
			using (MemoryStream serializerMemoryStream = new MemoryStream())
			{
				SkillCommand.Serialize(serializerMemoryStream, instance);
				result = serializerMemoryStream.ToArray();
			}
			return result;
		}
	}
	/// <summary>
	/// A single varint field, the unit id, under key 8.
	/// </summary>
	[System.Serializable]
	public class GhostMonsterCommand
	{
		public const int UnitIdFieldID = 1;
		public int UnitId { get; set; }

		public GhostMonsterCommand() {
		}
		public static GhostMonsterCommand Deserialize(Stream stream)
		{
			GhostMonsterCommand instance = new GhostMonsterCommand();
			Deserialize(stream, instance);
			return instance;
		}
		public static GhostMonsterCommand DeserializeLengthDelimited(Stream stream)
		{
			GhostMonsterCommand instance = new GhostMonsterCommand();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static GhostMonsterCommand DeserializeLength(Stream stream, int length)
		{
			GhostMonsterCommand instance = new GhostMonsterCommand();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static GhostMonsterCommand Deserialize(byte[] buffer)
		{
			GhostMonsterCommand instance = new GhostMonsterCommand();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static GhostMonsterCommand Deserialize(byte[] buffer, GhostMonsterCommand instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Any key other than 8 is skipped, so the unit id stays at its earlier value when the
		/// input does not contain it.
		/// </summary>
		public static GhostMonsterCommand Deserialize(Stream stream, GhostMonsterCommand instance)
		{
			while (true)
			{
				int num = stream.ReadByte();
				if (num == -1)
				{
					break;
				}
				if (num != 8)
				{
					Key key = ProtocolParser.ReadKey((byte)num, stream);
					uint field = key.Field;
					if (field != 0U)
					{
					}
					else
					{
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
				}
				else
				{
					instance.UnitId = (int)ProtocolParser.ReadUInt64(stream);
				}
			}
			return instance;
		}
		/// <summary>
		/// Uses the same framing as the other length-prefixed readers: the end position is the
		/// prefix plus the position after it.
		/// </summary>
		public static GhostMonsterCommand DeserializeLengthDelimited(Stream stream, GhostMonsterCommand instance)
		{
			long num = (long)ProtocolParser.ReadUInt32(stream);
			num += stream.Position;
			while (stream.Position < num)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				if (keyByte != 8)
				{
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if (field != 0U)
					{
					}
					else
					{
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
				}
				else
				{
					instance.UnitId = (int)ProtocolParser.ReadUInt64(stream);
				}
			}
			if (stream.Position != num)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}
		public static GhostMonsterCommand DeserializeLength(Stream stream, int length, GhostMonsterCommand instance)
		{
			// The end is fixed before reading, so a caller's length that cuts a varint in half
			// leads to the overrun check below.
			long num = stream.Position + (long)length;
			while (stream.Position < num)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				if (keyByte != 8)
				{
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if (field != 0U)
					{
					}
					else
					{
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
				}
				else
				{
					instance.UnitId = (int)ProtocolParser.ReadUInt64(stream);
				}
			}
			if (stream.Position != num)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}
		/// <summary>
		/// UnitId is always written, so 0 encodes as 08 00.
		/// </summary>
		public static void Serialize(Stream stream, GhostMonsterCommand instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.UnitId));
		}
		public static byte[] SerializeToBytes(GhostMonsterCommand instance)
		{
			byte[] result;
			using (MemoryStream serializerMemoryStream = new MemoryStream())
			{
				GhostMonsterCommand.Serialize(serializerMemoryStream, instance);
				result = serializerMemoryStream.ToArray();
			}
			return result;
		}
	}
	/// <summary>
	/// Repeated field 1 of nested CommandBase messages, each one under key 10, which is (1 &lt;&lt;
	/// 3) | 2, with its own length prefix.
	/// </summary>
	[System.Serializable]
	public class PvpServerCollectionCommand {
		public const int CommandListFieldID = 1;
		public List<CommandBase> CommandList { get; set; }

		public PvpServerCollectionCommand() {
		}
		public static PvpServerCollectionCommand Deserialize(Stream stream)
		{
			PvpServerCollectionCommand instance = new PvpServerCollectionCommand();
			Deserialize(stream, instance);
			return instance;
		}
		public static PvpServerCollectionCommand DeserializeLengthDelimited(Stream stream)
		{
			PvpServerCollectionCommand instance = new PvpServerCollectionCommand();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static PvpServerCollectionCommand DeserializeLength(Stream stream, int length)
		{
			PvpServerCollectionCommand instance = new PvpServerCollectionCommand();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static PvpServerCollectionCommand Deserialize(byte[] buffer)
		{
			PvpServerCollectionCommand instance = new PvpServerCollectionCommand();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static PvpServerCollectionCommand Deserialize(byte[] buffer, PvpServerCollectionCommand instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static PvpServerCollectionCommand Deserialize(Stream stream, PvpServerCollectionCommand instance)
		{
			// The list is appended to and never cleared, so commands from several reads into one
			// instance build up.
			if (instance.CommandList == null)
				instance.CommandList = new List<CommandBase>();
			while (true)
			{
				int num = stream.ReadByte();
				if (num == -1)
				{
					break;
				}
				if (num != 10)
				{
					Key key = ProtocolParser.ReadKey((byte)num, stream);
					uint field = key.Field;
					if (field != 0U)
					{
					}
					else
					{
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
				}
				else
				{
					// CommandBase.DeserializeLengthDelimited reads this element's own length
					// prefix, so the loop continues at the next key.
					instance.CommandList.Add(CommandBase.DeserializeLengthDelimited(stream));
				}
			}
			return instance;
		}
		public static PvpServerCollectionCommand DeserializeLengthDelimited(Stream stream, PvpServerCollectionCommand instance)
		{
			if (instance.CommandList == null)
				instance.CommandList = new List<CommandBase>();
			long num = (long)ProtocolParser.ReadUInt32(stream);
			num += stream.Position;
			while (stream.Position < num)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				if (keyByte != 10)
				{
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if (field != 0U)
					{
					}
					else
					{
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
				}
				else
				{
					instance.CommandList.Add(CommandBase.DeserializeLengthDelimited(stream));
				}
			}
			// A nested command whose declared length runs past this message's end leaves Position
			// beyond the end and is caught here.
			if (stream.Position != num)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}
		public static PvpServerCollectionCommand DeserializeLength(Stream stream, int length, PvpServerCollectionCommand instance)
		{
			if (instance.CommandList == null)
				instance.CommandList = new List<CommandBase>();
			long num = stream.Position + (long)length;
			while (stream.Position < num)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				if (keyByte != 10)
				{
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if (field != 0U)
					{
					}
					else
					{
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
				}
				else
				{
					instance.CommandList.Add(CommandBase.DeserializeLengthDelimited(stream));
				}
			}
			if (stream.Position != num)
			{
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}
		/// <summary>
		/// Each command is buffered on its own to find its size. A null or empty list writes no
		/// bytes, which Deserialize reads back as an empty CommandList.
		/// </summary>
		public static void Serialize(Stream stream, PvpServerCollectionCommand instance)
		{
			if (instance.CommandList != null)
			{
				foreach (CommandBase command in instance.CommandList)
				{
					stream.WriteByte(10);
					using (var ms = new MemoryStream())
					{
						CommandBase.Serialize(ms, command);
						uint n = (uint)ms.Length;
						ProtocolParser.WriteUInt32(stream, n);
						stream.Write(ms.GetBuffer(), 0, (int)n);
					}
				}
			}
		}
		public static byte[] SerializeToBytes(PvpServerCollectionCommand instance)
		{
			byte[] result;
			using (MemoryStream serializerMemoryStream = new MemoryStream())
			{
				PvpServerCollectionCommand.Serialize(serializerMemoryStream, instance);
				result = serializerMemoryStream.ToArray();
			}
			return result;
		}
	}

	/// <summary>
	/// Repeated string field 1 under key 10, each string stored as a byte-length prefix followed by
	/// its bytes.
	/// </summary>
	[System.Serializable]
	public class PvpBattleReady {
		public const int LeaderListFieldID = 1;
		public List<string> LeaderList { get; set; }

		public PvpBattleReady() {
		}
		public static PvpBattleReady Deserialize(Stream stream)
		{
			PvpBattleReady instance = new PvpBattleReady();
			Deserialize(stream, instance);
			return instance;
		}
		public static PvpBattleReady DeserializeLengthDelimited(Stream stream)
		{
			PvpBattleReady instance = new PvpBattleReady();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static PvpBattleReady DeserializeLength(Stream stream, int length)
		{
			PvpBattleReady instance = new PvpBattleReady();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static PvpBattleReady Deserialize(byte[] buffer)
		{
			PvpBattleReady instance = new PvpBattleReady();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static PvpBattleReady Deserialize(byte[] buffer, PvpBattleReady instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// The leader list is created when missing and then appended to, in the order the strings
		/// appear in the input.
		/// </summary>
		public static PvpBattleReady Deserialize(Stream stream, PvpBattleReady instance) {
			if (instance.LeaderList == null)
				instance.LeaderList = new List<string>();
			while (true) {
				int num = stream.ReadByte();
				if (num == -1) {
					break;
				}
				if (num != 10) {
					Key key = ProtocolParser.ReadKey((byte)num, stream);
					uint field = key.Field;
					if (field != 0U) {
					} else {
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
				} else {
					// ReadString reads one length-prefixed string, and empty strings are kept as
					// list entries.
					instance.LeaderList.Add(ProtocolParser.ReadString(stream));
				}
			}
			return instance;
		}
		public static PvpBattleReady DeserializeLengthDelimited(Stream stream, PvpBattleReady instance) {
			if (instance.LeaderList == null)
				instance.LeaderList = new List<string>();
			// The end position is worked out the same way as in the other length-prefixed readers:
			// the prefix plus the position after it.
			long num = (long)ProtocolParser.ReadUInt32(stream);
			num += stream.Position;
			while (stream.Position < num) {
				int keyByte = stream.ReadByte();
				if (keyByte == -1) {
					throw new EndOfStreamException();
				}
				if (keyByte != 10) {
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if (field != 0U) {
					} else {
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
				} else {
					instance.LeaderList.Add(ProtocolParser.ReadString(stream));
				}
			}
			if (stream.Position != num) {
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}
		public static PvpBattleReady DeserializeLength(Stream stream, int length, PvpBattleReady instance) {
			if (instance.LeaderList == null)
				instance.LeaderList = new List<string>();
			// length is a byte count, not a string count. For example, length 6 covers two
			// one-character strings, each taking 1 key byte, 1 length byte and 1 data byte.
			long num = stream.Position + (long)length;
			while (stream.Position < num) {
				int keyByte = stream.ReadByte();
				if (keyByte == -1) {
					throw new EndOfStreamException();
				}
				if (keyByte != 10) {
					Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					uint field = key.Field;
					if (field != 0U) {
					} else {
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
				} else {
					instance.LeaderList.Add(ProtocolParser.ReadString(stream));
				}
			}
			if (stream.Position != num) {
				throw new InvalidOperationException("Read past max limit");
			}
			return instance;
		}
		/// <summary>
		/// Strings are written in list order, so their order survives the round trip.
		/// </summary>
		public static void Serialize(Stream stream, PvpBattleReady instance) {
			if (instance.LeaderList != null) {
				foreach (string current in instance.LeaderList) {
					stream.WriteByte(10);
					// The bytes are UTF-8 encoded. WriteBytes puts their count before them, and a
					// null entry would make GetBytes throw.
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(current));
				}
			}
		}
		/// <summary>
		/// Returns an empty array when LeaderList is null or empty.
		/// </summary>
		public static byte[] SerializeToBytes(PvpBattleReady instance) {
			byte[] result;
			using (MemoryStream serializerMemoryStream = new MemoryStream()) {
				PvpBattleReady.Serialize(serializerMemoryStream, instance);
				result = serializerMemoryStream.ToArray();
			}
			return result;
		}
	}
}
