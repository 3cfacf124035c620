/*
 * Reads and writes three message types in the protocol buffers wire format, using the SilentOrbit
 * ProtocolParser helpers. The first is a request holding one integer id, the second is a reply
 * wrapping a nested BuildingInfo message, and the third is a create request holding an integer and
 * a boolean. Each type has three decoders that differ only in where they stop: Deserialize reads
 * to the end of the stream, DeserializeLengthDelimited first reads a varint byte count, and
 * DeserializeLength takes the count from the caller. Every decoder matches single-byte keys
 * directly and passes any other key to ProtocolParser, which skips fields it does not know.
 * Serialize writes fields in field-number order with no outer length prefix, and SerializeToBytes
 * collects that output into an array.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	/// <summary>
	/// Message with one varint field, number 1, holding BuildID; BuildID 5 serializes as the two
	/// bytes 08 05.
	/// </summary>
	[global::System.Serializable]
	public class GetBuildingInfo 
	{
		/// <summary>
		/// The key byte 8 matched below is (1 &lt;&lt; 3) | 0, meaning field 1 with the varint wire
		/// type.
		/// </summary>
		public const int BuildIDFieldID = 1;
		public GetBuildingInfo ()
		{}
		
		public static GetBuildingInfo Deserialize(Stream stream)
		{
			GetBuildingInfo instance = new GetBuildingInfo();
			Deserialize(stream, instance);
			return instance;
		}
		/// <summary>
		/// The stream must be positioned on the varint length prefix, because the two-argument
		/// overload reads that prefix before any field.
		/// </summary>
		public static GetBuildingInfo DeserializeLengthDelimited(Stream stream)
		{
			GetBuildingInfo instance = new GetBuildingInfo();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static GetBuildingInfo DeserializeLength(Stream stream, int length)
		{
			GetBuildingInfo instance = new GetBuildingInfo();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		/// <summary>
		/// The whole array is wrapped in a MemoryStream, so the message must fill the buffer
		/// exactly; any trailing bytes would be parsed as more fields.
		/// </summary>
		public static GetBuildingInfo Deserialize(byte[] buffer)
		{
			GetBuildingInfo instance = new GetBuildingInfo();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Decodes into an existing instance, so fields missing from the buffer keep their current
		/// values and the call merges rather than resets.
		/// </summary>
		public static GetBuildingInfo Deserialize(byte[] buffer, GetBuildingInfo instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static GetBuildingInfo Deserialize(Stream stream, GetBuildingInfo instance)
		{
			// Loops until ReadByte reports the end of the stream, so this overload expects the
			// stream to hold exactly one message; an empty stream leaves BuildID at its default of
			// 0.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 8:
						// Reads a 64-bit varint and keeps the low 32 bits, so a negative BuildID,
						// which Serialize writes as a ten-byte sign-extended varint, reads back
						// unchanged.
						instance.BuildID = (int)ProtocolParser.ReadUInt64(stream);

						continue;
					default:
					{
						// Any key that is not one of the expected single bytes is decoded in full
						// here, including multi-byte keys for large field numbers; its first byte
						// was already consumed, so that byte is passed in.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						
						// Unknown fields are skipped according to their wire type, so a reader
						// accepts messages that carry extra fields.
						ProtocolParser.SkipKey(stream, key);
						continue;
					}

				}
			}
			
			
			return instance;
		}
		public static GetBuildingInfo DeserializeLengthDelimited(Stream stream, GetBuildingInfo instance)
		{
			// The limit is the prefix value plus the position just after the prefix, so the stream
			// must support Position; a prefix of 0 returns at once without reading a field.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
				    // Ending exactly on the limit completes the message. Overshooting it means a
				    // field's bytes crossed the declared boundary, and that is raised as an error
				    // rather than accepted.
				    if (stream.Position == limit)
                        break;

					throw new InvalidOperationException("Read past max limit");
                }

				int keyByte = stream.ReadByte();
				// Running out of bytes before the limit is an error here, unlike in the unbounded
				// overload, because the prefix promised more data.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.BuildID = (int)ProtocolParser.ReadUInt64(stream);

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
		public static GetBuildingInfo DeserializeLength(Stream stream, int length, GetBuildingInfo instance)
		{
			// Works like the length-prefixed decoder, except that the byte count comes from the
			// caller instead of the stream.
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
					case 8:
						instance.BuildID = (int)ProtocolParser.ReadUInt64(stream);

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
		
		public static void Serialize(Stream stream, GetBuildingInfo instance)
		{
			// Field 1 is always written, even when BuildID is 0, so the shortest output is the two
			// bytes 08 00.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildID);
		}
		
		public static byte[] SerializeToBytes(GetBuildingInfo instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// 获取建筑物信息
		/// </summary>
		public int BuildID { get; set; }

	}

	/// <summary>
	/// Message holding one embedded BuildingInfo as field 1 with the length-delimited wire type,
	/// which gives the key byte 10 = (1 &lt;&lt; 3) | 2.
	/// </summary>
	[global::System.Serializable]
	public class GetBuildingInfoS2C 
	{
		public const int BuildingInfoFieldID = 1;
		public GetBuildingInfoS2C ()
		{}
		
		public static GetBuildingInfoS2C Deserialize(Stream stream)
		{
			GetBuildingInfoS2C instance = new GetBuildingInfoS2C();
			Deserialize(stream, instance);
			return instance;
		}
		public static GetBuildingInfoS2C DeserializeLengthDelimited(Stream stream)
		{
			GetBuildingInfoS2C instance = new GetBuildingInfoS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static GetBuildingInfoS2C DeserializeLength(Stream stream, int length)
		{
			GetBuildingInfoS2C instance = new GetBuildingInfoS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static GetBuildingInfoS2C Deserialize(byte[] buffer)
		{
			GetBuildingInfoS2C instance = new GetBuildingInfoS2C();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static GetBuildingInfoS2C Deserialize(byte[] buffer, GetBuildingInfoS2C instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static GetBuildingInfoS2C Deserialize(Stream stream, GetBuildingInfoS2C instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 10:
						// When BuildingInfo is already set, another field 1 is merged into the
						// existing object instead of replacing it, following the protocol buffers
						// merge rule for embedded messages.
						if (instance.BuildingInfo == null)
							instance.BuildingInfo = BuildingInfo.DeserializeLengthDelimited(stream);
						else
							BuildingInfo.DeserializeLengthDelimited(stream, instance.BuildingInfo);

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
		public static GetBuildingInfoS2C DeserializeLengthDelimited(Stream stream, GetBuildingInfoS2C instance)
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

				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 10:
						if (instance.BuildingInfo == null)
							instance.BuildingInfo = BuildingInfo.DeserializeLengthDelimited(stream);
						else
							BuildingInfo.DeserializeLengthDelimited(stream, instance.BuildingInfo);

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
		public static GetBuildingInfoS2C DeserializeLength(Stream stream, int length, GetBuildingInfoS2C instance)
		{
			// The nested BuildingInfo reads its own length prefix and must end exactly where this
			// outer limit allows; otherwise the next loop pass reports that the limit was passed.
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
						if (instance.BuildingInfo == null)
							instance.BuildingInfo = BuildingInfo.DeserializeLengthDelimited(stream);
						else
							BuildingInfo.DeserializeLengthDelimited(stream, instance.BuildingInfo);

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
		
		public static void Serialize(Stream stream, GetBuildingInfoS2C instance)
		{
			// A null BuildingInfo writes nothing, so the empty output decodes back to an instance
			// whose BuildingInfo stays null.
			if (instance.BuildingInfo != null)
			{
				stream.WriteByte(10);
			    // The nested message is first written to a scratch stream, because its byte length
			    // must go out as a varint before its contents.
			    using (var msInstance = new MemoryStream())
			    {
			        BuildingInfo.Serialize(msInstance, instance.BuildingInfo);
			        var serilizedSize = (uint)msInstance.Length;
                    ProtocolParser.WriteUInt32(stream, serilizedSize);
                    // GetBuffer returns the internal array, which can be longer than the data, so
                    // only serilizedSize bytes are copied; for example, a 3-byte nested body
                    // produces 0A 03 followed by those 3 bytes.
                    stream.Write(msInstance.GetBuffer(), 0, (int)serilizedSize);
                }
			}
		}
		
		public static byte[] SerializeToBytes(GetBuildingInfoS2C instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

	    /// <summary>
	    /// 建筑物信息
	    /// </summary>
	    public BuildingInfo BuildingInfo { get; set; }

	}

	/// <summary>
	/// Message with BuildType as field 1 (key 8) and IsMoney as field 2 (key 16 = (2 &lt;&lt; 3) |
	/// 0), both sent as varints.
	/// </summary>
	[global::System.Serializable]
	public class BuildingCreate 
	{
		public const int BuildTypeFieldID = 1;
		public const int IsMoneyFieldID = 2;
		public BuildingCreate ()
		{}
		
		public static BuildingCreate Deserialize(Stream stream)
		{
			BuildingCreate instance = new BuildingCreate();
			Deserialize(stream, instance);
			return instance;
		}
		public static BuildingCreate DeserializeLengthDelimited(Stream stream)
		{
			BuildingCreate instance = new BuildingCreate();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static BuildingCreate DeserializeLength(Stream stream, int length)
		{
			BuildingCreate instance = new BuildingCreate();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static BuildingCreate Deserialize(byte[] buffer)
		{
			BuildingCreate instance = new BuildingCreate();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static BuildingCreate Deserialize(byte[] buffer, BuildingCreate instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static BuildingCreate Deserialize(Stream stream, BuildingCreate instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 8:
						instance.BuildType = (int)ProtocolParser.ReadUInt64(stream);

						continue;
					case 16:
						// ReadBool reads a varint value; if the same field appears again, the
						// later value wins.
						instance.IsMoney = ProtocolParser.ReadBool(stream);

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
		public static BuildingCreate DeserializeLengthDelimited(Stream stream, BuildingCreate instance)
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

				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.BuildType = (int)ProtocolParser.ReadUInt64(stream);

						continue;
					case 16:
						instance.IsMoney = ProtocolParser.ReadBool(stream);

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
		public static BuildingCreate DeserializeLength(Stream stream, int length, BuildingCreate instance)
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
					case 8:
						instance.BuildType = (int)ProtocolParser.ReadUInt64(stream);

						continue;
					case 16:
						instance.IsMoney = ProtocolParser.ReadBool(stream);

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
		
		public static void Serialize(Stream stream, BuildingCreate instance)
		{
			// Both fields are always written in field order; BuildType 3 with IsMoney true
			// produces 08 03 10 01.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildType);
			stream.WriteByte(16);
			ProtocolParser.WriteBool(stream, instance.IsMoney);
		}
		
		public static byte[] SerializeToBytes(BuildingCreate instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// 建筑物类型
		/// </summary>
		public int BuildType { get; set; }

		/// <summary>
		/// 购买类型，true为金币，false为钻石
		/// </summary>
		public bool IsMoney { get; set; }

	}

}
