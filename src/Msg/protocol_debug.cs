/*
 * Encodes and decodes two debug messages whose payloads are a UTF-8 string and a raw byte array,
 * both carried as length-delimited protocol buffers fields. DebugCommand uses field numbers 2 and
 * 3, while DebugPullCommand uses 1 and 2, so their key bytes differ even though the two messages
 * have the same shape. All decoders share the same three stopping rules: the end of the stream, a
 * varint length prefix read from the stream, or a length supplied by the caller. Null properties
 * are left out on write, and a property stays null after a read when its field is absent.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	/// <summary>
	/// No field 1 is read or written; a field 1 arriving on the wire falls to the default branch
	/// and is skipped.
	/// </summary>
	[global::System.Serializable]
	public class DebugCommand 
	{
		/// <summary>
		/// Key bytes follow (field &lt;&lt; 3) | 2 for length-delimited data, so field 2 gives 18
		/// and field 3 gives 26.
		/// </summary>
		public const int RetFieldID = 2;
		public const int DataFieldID = 3;
		public DebugCommand ()
		{}
		
		public static DebugCommand Deserialize(Stream stream)
		{
			DebugCommand instance = new DebugCommand();
			Deserialize(stream, instance);
			return instance;
		}
		public static DebugCommand DeserializeLengthDelimited(Stream stream)
		{
			DebugCommand instance = new DebugCommand();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static DebugCommand DeserializeLength(Stream stream, int length)
		{
			DebugCommand instance = new DebugCommand();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static DebugCommand Deserialize(byte[] buffer)
		{
			DebugCommand instance = new DebugCommand();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Fields not present in the buffer keep whatever the passed instance already held.
		/// </summary>
		public static DebugCommand Deserialize(byte[] buffer, DebugCommand instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static DebugCommand Deserialize(Stream stream, DebugCommand instance)
		{
			while (true)
			{
				// The end of the stream ends the message; an empty buffer leaves both Ret and Data
				// null.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 18:
						// ReadString reads a varint byte count and then that many bytes; a
						// repeated field 2 replaces the earlier string rather than appending to
						// it.
						instance.Ret = ProtocolParser.ReadString(stream);

						continue;
					case 26:
						// Data is replaced by the array that ReadBytes returns each time the field
						// appears; earlier contents are not kept.
						instance.Data = ProtocolParser.ReadBytes(stream);

						continue;
					default:
					{
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					}

				}
			}
			
			
			return instance;
		}
		public static DebugCommand DeserializeLengthDelimited(Stream stream, DebugCommand instance)
		{
			// The stream must support Position, because the limit is the prefix value plus the
			// position just after the prefix.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
				    // Stopping exactly on the limit completes the message; being past it means a
				    // field crossed the declared boundary.
				    if (stream.Position == limit)
                        break;

					throw new InvalidOperationException("Read past max limit");
                }

				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 18:
						instance.Ret = ProtocolParser.ReadString(stream);

						continue;
					case 26:
						instance.Data = ProtocolParser.ReadBytes(stream);

						continue;
					default:
					{
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					}

				}
			}
			
			
			return instance;
		}
		public static DebugCommand DeserializeLength(Stream stream, int length, DebugCommand instance)
		{
			// The caller supplies the byte count and no prefix is read; a length of 0 returns the
			// instance untouched.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
				    if (stream.Position == limit)
                        break;

					throw new InvalidOperationException("Read past max limit");
                }

				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 18:
						instance.Ret = ProtocolParser.ReadString(stream);

						continue;
					case 26:
						instance.Data = ProtocolParser.ReadBytes(stream);

						continue;
					default:
					{
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					}

				}
			}
			
			
			return instance;
		}
		
		public static void Serialize(Stream stream, DebugCommand instance)
		{
			// An empty string is still written, as key 18 followed by length 0, so it stays
			// present on the wire, unlike null.
			if (instance.Ret != null)
			{
				stream.WriteByte(18);
				// The text is encoded as UTF-8 before WriteBytes prefixes it with its byte count;
				// for example, Ret "ok" becomes 12 02 6F 6B.
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Ret));
			}
			if (instance.Data != null)
			{
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, instance.Data);
			}
		}
		
		public static byte[] SerializeToBytes(DebugCommand instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// 调试命令返回值
		/// </summary>
		public string Ret { get; set; }

		/// <summary>
		/// 需要返回的原始bytes数据
		/// </summary>
		public byte[] Data { get; set; }

	}


	/// <summary>
	/// Message with FileName as field 1 (key 10) and Data as field 2 (key 18), both
	/// length-delimited.
	/// </summary>
	[global::System.Serializable]
	public class DebugPullCommand 
	{
		public const int FileNameFieldID = 1;
		public const int DataFieldID = 2;
		public DebugPullCommand ()
		{}
		
		public static DebugPullCommand Deserialize(Stream stream)
		{
			DebugPullCommand instance = new DebugPullCommand();
			Deserialize(stream, instance);
			return instance;
		}
		public static DebugPullCommand DeserializeLengthDelimited(Stream stream)
		{
			DebugPullCommand instance = new DebugPullCommand();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static DebugPullCommand DeserializeLength(Stream stream, int length)
		{
			DebugPullCommand instance = new DebugPullCommand();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static DebugPullCommand Deserialize(byte[] buffer)
		{
			DebugPullCommand instance = new DebugPullCommand();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static DebugPullCommand Deserialize(byte[] buffer, DebugPullCommand instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static DebugPullCommand Deserialize(Stream stream, DebugPullCommand instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 10:
						instance.FileName = ProtocolParser.ReadString(stream);

						continue;
					// Key 18 here selects field 2, Data, whereas in DebugCommand the same byte
					// selects the string field Ret.
					case 18:
						instance.Data = ProtocolParser.ReadBytes(stream);

						continue;
					default:
					{
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					}

				}
			}
			
			
			return instance;
		}
		public static DebugPullCommand DeserializeLengthDelimited(Stream stream, DebugPullCommand instance)
		{
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
				    if (stream.Position == limit)
                        break;

					throw new InvalidOperationException("Read past max limit");
                }

				// Reaching the end of the stream before the declared limit means the prefix
				// promised more bytes than exist, so it throws.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 10:
						instance.FileName = ProtocolParser.ReadString(stream);

						continue;
					case 18:
						instance.Data = ProtocolParser.ReadBytes(stream);

						continue;
					default:
					{
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					}

				}
			}
			
			
			return instance;
		}
		public static DebugPullCommand DeserializeLength(Stream stream, int length, DebugPullCommand instance)
		{
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
				    if (stream.Position == limit)
                        break;

					throw new InvalidOperationException("Read past max limit");
                }

				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 10:
						instance.FileName = ProtocolParser.ReadString(stream);

						continue;
					case 18:
						instance.Data = ProtocolParser.ReadBytes(stream);

						continue;
					default:
					{
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					}

				}
			}
			
			
			return instance;
		}
		
		/// <summary>
		/// Fields go out in field order and null ones are left out; FileName "a" with Data {1, 2}
		/// serializes as 0A 01 61 12 02 01 02.
		/// </summary>
		public static void Serialize(Stream stream, DebugPullCommand instance)
		{
			if (instance.FileName != null)
			{
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.FileName));
			}
			if (instance.Data != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, instance.Data);
			}
		}
		
		/// <summary>
		/// ToArray copies only the bytes written, so the array length equals the encoded size, and
		/// an instance with both properties null gives an empty array.
		/// </summary>
		public static byte[] SerializeToBytes(DebugPullCommand instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// 文件名
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// bytes文件内容
		/// </summary>
		public byte[] Data { get; set; }

	}

}
