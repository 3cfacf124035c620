/*
 * Four message classes convert objects to and from the protocol buffer wire format through the
 * SilentOrbit ProtocolBuffers parser: two requests that carry only a leader id, and two replies
 * that carry an error code, nested leader info, lists of parts or materials, and a coin count. In
 * every class, the overloads that build a fresh instance forward to overloads that fill a given
 * one. Those readers take tags one byte at a time until the stream ends, a length prefix is used
 * up, or a caller-given length is reached. Serialize writes every scalar field and writes each
 * nested message or list element behind its byte length. SerializeToBytes wraps Serialize to
 * produce a byte array. The replies pass nested data to the length-delimited readers and writers
 * of LeaderInfo, Part and Material, so those types must follow the same wire layout.
 */
using System;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Msg
{
	[global::System.Serializable]
	public class UpgradeLeaderStar
	{
		/// <summary>
		/// Field number of LeaderId on the wire; the key byte 8 matched below is this number
		/// shifted left three bits with wire type 0 (varint): 1 &lt;&lt; 3 | 0 = 8.
		/// </summary>
		public const int LeaderIdFieldID = 1;

		/// <summary>
		/// 领袖id
		/// </summary>
		public int LeaderId { get; set; }
		
		#region Get/Deserialize/Serialize
		
		/// <summary>
		/// Reads until the stream reports its end, so the stream must hold this message and nothing
		/// after it; a message embedded in a larger stream needs the length-delimited or length
		/// overloads.
		/// </summary>
		public static UpgradeLeaderStar Deserialize (Stream stream)
		{
			UpgradeLeaderStar instance = new UpgradeLeaderStar();
			Deserialize(stream, instance);
			return instance;
		}


		/// <summary>
		/// Expects a varint byte count before the fields, the form the reply classes use when they
		/// write nested messages.
		/// </summary>
		public static UpgradeLeaderStar DeserializeLengthDelimited(Stream stream)
		{
			
			UpgradeLeaderStar instance = new UpgradeLeaderStar();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		/// <summary>
		/// The caller supplies the byte count in place of a prefix, and reading stops exactly at
		/// the current position plus length.
		/// </summary>
		public static UpgradeLeaderStar DeserializeLength(Stream stream, int length)
		{
			UpgradeLeaderStar instance = new UpgradeLeaderStar();
			DeserializeLength(stream, length, instance);
			return instance;
		}


		/// <summary>
		/// The whole array is wrapped in a MemoryStream, so every byte of it is read as fields of
		/// this one message.
		/// </summary>
		public static UpgradeLeaderStar Deserialize(byte[] buffer)
		{
			UpgradeLeaderStar instance = new UpgradeLeaderStar();
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}


		/// <summary>
		/// Fills the given instance, so any field absent from the buffer keeps the value the
		/// instance already had.
		/// </summary>
		public static UpgradeLeaderStar Deserialize(byte[] buffer, UpgradeLeaderStar instance)
		{

			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		
		public static UpgradeLeaderStar Deserialize(Stream stream, UpgradeLeaderStar instance)
		{
			while (true)
			{

		    	// Any key whose field number is at most 15 fits in one byte, so known fields are
		    	// matched by that byte alone without decoding a varint key.
		    	int keyByte = stream.ReadByte();
		    	// Running out of input here ends the message normally, because a protobuf message
		    	// has no terminator; if no field arrives, LeaderId keeps its prior value.
		    	if(keyByte == -1)
		    	{
		    		break;
		    	}

		    	switch (keyByte)
				{
					case 8:
						// The varint is read as 64 bits and cast to int. Serialize sign-extends
						// negatives, so -1 is sent as 2^64-1 in ten bytes, and keeping the low 32
						// bits brings back -1.
						instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Any other byte starts an unknown field or a multi-byte key; ReadKey combines
				// this byte with any continuation bytes into a field number and a wire type.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				// Field number 0 is never valid in protobuf, so it marks a misaligned or corrupt
				// stream, not an unknown field that can be skipped.
				if (key.Field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				// Unknown fields are skipped according to their wire type, so a message carrying
				// extra fields still decodes.
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;		
		}


		public static UpgradeLeaderStar DeserializeLengthDelimited(Stream stream, UpgradeLeaderStar instance)
		{

			// Stream.Position must be readable, so the stream has to support seeking. Example: if
			// the prefix byte 0x02 is read at position 10, Position becomes 11, limit is 13, and
			// exactly two bytes of fields follow.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
			    // Landing exactly on the limit ends the message. Going past it means a field's
			    // value crossed the boundary, and the data is rejected so that following bytes are
			    // not taken as part of this message.
			    if(stream.Position >= limit)
			    {
			        if(stream.Position == limit)
			            break;
			        else
			            throw new InvalidOperationException("Read past max limit");
			    }
		    	// Unlike the unbounded reader, here the end of the stream is an error, because the
		    	// prefix promised more bytes than remain.
		    	int keyByte = stream.ReadByte();
		    	if(keyByte == -1)
		    	{	
		    		throw new EndOfStreamException();
		    	}

		    	switch (keyByte)
				{
					case 8:
						instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;		
		}


		public static UpgradeLeaderStar DeserializeLength(Stream stream, int length, UpgradeLeaderStar instance)
		{

			// Same bounded loop as the length-delimited reader, with the limit taken from the
			// argument; a length of 0 returns at once and leaves the instance untouched.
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
		    	if(keyByte == -1)
		    	{	
		    		throw new EndOfStreamException();
		    	}

		    	switch (keyByte)
				{
					case 8:
						instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;		
		}

		public static void Serialize(Stream stream, UpgradeLeaderStar instance)
		{		
			// LeaderId
			stream.WriteByte((byte)8);
			// LeaderId is written even when it is 0, producing the two bytes 08 00.
			ProtocolParser.WriteUInt64(stream, (UInt64)instance.LeaderId);
		}
		/// <summary>
		/// ToArray returns a new array of exactly the written length, so the result shares nothing
		/// with the MemoryStream's internal buffer.
		/// </summary>
		public static byte[] SerializeToBytes(UpgradeLeaderStar instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		#endregion
	}
}
namespace Msg
{
	[global::System.Serializable]
	public class UpgradeLeaderStarS2C
	{
		/// <summary>
		/// These numbers fix the one-byte tags in the switches below. Varint fields use number
		/// &lt;&lt; 3 (ErrCode 8, CurCoin 40), and length-delimited ones use number &lt;&lt; 3 | 2
		/// (Leader 18, Parts 26, Materials 34).
		/// </summary>
		public const int ErrCodeFieldID = 1;
		public const int LeaderFieldID = 2;
		public const int PartsFieldID = 3;
		public const int MaterialsFieldID = 4;
		public const int CurCoinFieldID = 5;

		public int ErrCode { get; set; }
		public LeaderInfo Leader { get; set; }
		/// <summary>
		/// Repeated field: each occurrence on the wire adds one element, in stream order.
		/// </summary>
		public List<Part> Parts { get; set; }
		public List<Material> Materials { get; set; }
		public int CurCoin { get; set; }
		#region Get/Deserialize/Serialize
		
		public static UpgradeLeaderStarS2C Deserialize (Stream stream)
		{
			UpgradeLeaderStarS2C instance = new UpgradeLeaderStarS2C();
			Deserialize(stream, instance);
			return instance;
		}


		public static UpgradeLeaderStarS2C DeserializeLengthDelimited(Stream stream)
		{
			
			UpgradeLeaderStarS2C instance = new UpgradeLeaderStarS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static UpgradeLeaderStarS2C DeserializeLength(Stream stream, int length)
		{
			UpgradeLeaderStarS2C instance = new UpgradeLeaderStarS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}


		public static UpgradeLeaderStarS2C Deserialize(byte[] buffer)
		{
			UpgradeLeaderStarS2C instance = new UpgradeLeaderStarS2C();
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}


		public static UpgradeLeaderStarS2C Deserialize(byte[] buffer, UpgradeLeaderStarS2C instance)
		{

			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		
		public static UpgradeLeaderStarS2C Deserialize(Stream stream, UpgradeLeaderStarS2C instance)
		{
			// The lists are created only when null, so deserializing into a reused instance
			// appends to the existing Parts and Materials instead of replacing them.
			if(instance.Parts == null)
				instance.Parts = new List<Part>();
			if(instance.Materials == null)
				instance.Materials = new List<Material>();
			while (true)
			{

		    	int keyByte = stream.ReadByte();
		    	if(keyByte == -1)
		    	{
		    		break;
		    	}

		    	switch (keyByte)
				{
					case 8:
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						// Leader arrives behind a length prefix. If the instance already holds a
						// Leader, the incoming fields are read into it and merge with its current
						// values; otherwise a new one is built.
						if(instance.Leader == null)
							instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
						else
							LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
						continue;
					case 26:
						// Each element carries its own length prefix, so Part's reader consumes
						// exactly one element and leaves the stream at the next key.
						instance.Parts.Add(Part.DeserializeLengthDelimited(stream));
						continue;
					case 34:
						instance.Materials.Add(Material.DeserializeLengthDelimited(stream));
						continue;
					case 40:
						instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;		
		}


		public static UpgradeLeaderStarS2C DeserializeLengthDelimited(Stream stream, UpgradeLeaderStarS2C instance)
		{
			// The lists are set up before the prefix is read, so they exist even when the payload
			// turns out to be empty.
			if(instance.Parts == null)
				instance.Parts = new List<Part>();
			if(instance.Materials == null)
				instance.Materials = new List<Material>();
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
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
		    	if(keyByte == -1)
		    	{	
		    		throw new EndOfStreamException();
		    	}

		    	switch (keyByte)
				{
					case 8:
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.Leader == null)
							instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
						else
							LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
						continue;
					case 26:
						instance.Parts.Add(Part.DeserializeLengthDelimited(stream));
						continue;
					case 34:
						instance.Materials.Add(Material.DeserializeLengthDelimited(stream));
						continue;
					case 40:
						instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;		
		}


		public static UpgradeLeaderStarS2C DeserializeLength(Stream stream, int length, UpgradeLeaderStarS2C instance)
		{
			if(instance.Parts == null)
				instance.Parts = new List<Part>();
			if(instance.Materials == null)
				instance.Materials = new List<Material>();
			// With a length of 0 the loop exits at once, leaving Leader as it was and both lists
			// empty unless the instance already held elements.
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
		    	if(keyByte == -1)
		    	{	
		    		throw new EndOfStreamException();
		    	}

		    	switch (keyByte)
				{
					case 8:
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.Leader == null)
							instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
						else
							LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
						continue;
					case 26:
						instance.Parts.Add(Part.DeserializeLengthDelimited(stream));
						continue;
					case 34:
						instance.Materials.Add(Material.DeserializeLengthDelimited(stream));
						continue;
					case 40:
						instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;		
		}

		public static void Serialize(Stream stream, UpgradeLeaderStarS2C instance)
		{		
			// ErrCode
			stream.WriteByte((byte)8);
			// Fields are written in field-number order, 1 to 5, although the readers accept them
			// in any order.
			ProtocolParser.WriteUInt64(stream, (UInt64)instance.ErrCode);
			
			// Leader
			if(instance.Leader == null)
				throw new ArgumentNullException("Leader", "Required by proto specification.");
			// Only reached when Leader is non-null. The null check above throws after the ErrCode
			// bytes are already in the stream, so the caller's stream then holds a partial
			// message.
			stream.WriteByte((byte)18);
			// The nested message goes into a scratch MemoryStream first, because its byte length
			// must be written ahead of it and is not known until it is serialized.
			using (var ms = new MemoryStream())
			{
				LeaderInfo.Serialize(ms, instance.Leader);
				uint preKeyLen = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, preKeyLen);
				// GetBuffer exposes the internal array, which may be longer than the data, so only
				// ms.Length bytes are copied; this avoids the extra copy that ToArray would make.
				stream.Write(ms.GetBuffer(), 0, (int)ms.Length);
			}
	
			// A null or empty list writes nothing, and reading that back yields an empty list, not
			// null.
			if(instance.Parts != null)
			{
				foreach(var part in instance.Parts)
				{
					
					stream.WriteByte((byte)26);
					using (var ms = new MemoryStream())
					{
						Part.Serialize(ms, part);
						uint preKeyLen = (uint)ms.Length;
						ProtocolParser.WriteUInt32(stream, preKeyLen);
						stream.Write(ms.GetBuffer(), 0, (int)ms.Length);
			    	}
	
				}
			}
					
			if(instance.Materials != null)
			{
				foreach(var material in instance.Materials)
				{
					
					stream.WriteByte((byte)34);
					using (var ms = new MemoryStream())
					{
						Material.Serialize(ms, material);
						uint preKeyLen = (uint)ms.Length;
						ProtocolParser.WriteUInt32(stream, preKeyLen);
						stream.Write(ms.GetBuffer(), 0, (int)ms.Length);
			    	}
	
				}
			}
					
			// CurCoin
			stream.WriteByte((byte)40);
			// Here CurCoin is field 5 with tag 40; the advance reply numbers it 4, so its tag
			// there is 32.
			ProtocolParser.WriteUInt64(stream, (UInt64)instance.CurCoin);
		}
		public static byte[] SerializeToBytes(UpgradeLeaderStarS2C instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		#endregion
	}
}
namespace Msg
{
	[global::System.Serializable]
	public class AdvancedLeader
	{
		/// <summary>
		/// Same layout as the star-upgrade request: one varint field with tag 8. The two messages
		/// are therefore byte-for-byte identical on the wire, and nothing in the bytes tells them
		/// apart.
		/// </summary>
		public const int LeaderIdFieldID = 1;

		public AdvancedLeader() {}
		
		/// <summary>
		/// Backing field for LeaderId; the property adds no logic, so it behaves like the
		/// auto-property in the other request class.
		/// </summary>
		private int _leaderId;
		/// <summary>
		/// 升阶领袖id
		/// </summary>
		public int LeaderId
		{
		    get { return _leaderId; }
		    set { _leaderId = value; }
		}

		#region Get/Deserialize/Serialize
		
		public static AdvancedLeader Deserialize (Stream stream)
		{
			AdvancedLeader instance = new AdvancedLeader();
			Deserialize(stream, instance);
			return instance;
		}


		public static AdvancedLeader DeserializeLengthDelimited(Stream stream)
		{
			
			AdvancedLeader instance = new AdvancedLeader();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static AdvancedLeader DeserializeLength(Stream stream, int length)
		{
			AdvancedLeader instance = new AdvancedLeader();
			DeserializeLength(stream, length, instance);
			return instance;
		}


		public static AdvancedLeader Deserialize(byte[] buffer)
		{
			AdvancedLeader instance = new AdvancedLeader();
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}


		public static AdvancedLeader Deserialize(byte[] buffer, AdvancedLeader instance)
		{

			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		
		/// <summary>
		/// Unknown keys, including tags that belong to other messages, are skipped rather than
		/// rejected.
		/// </summary>
		public static AdvancedLeader Deserialize(Stream stream, AdvancedLeader instance)
		{
			while (true)
			{

		    	int keyByte = stream.ReadByte();
		    	if(keyByte == -1)
		    	{
		    		break;
		    	}

		    	switch (keyByte)
				{
					case 8:
						instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;		
		}


		public static AdvancedLeader DeserializeLengthDelimited(Stream stream, AdvancedLeader instance)
		{

			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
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
		    	if(keyByte == -1)
		    	{	
		    		throw new EndOfStreamException();
		    	}

		    	switch (keyByte)
				{
					case 8:
						instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;		
		}


		public static AdvancedLeader DeserializeLength(Stream stream, int length, AdvancedLeader instance)
		{

			// The length is not checked against the bytes actually left; a value that is too large
			// surfaces as EndOfStreamException once the input runs out.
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
		    	if(keyByte == -1)
		    	{	
		    		throw new EndOfStreamException();
		    	}

		    	switch (keyByte)
				{
					case 8:
						instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;		
		}

		public static void Serialize(Stream stream, AdvancedLeader instance)
		{		
			// LeaderId
			stream.WriteByte((byte)8);
			// A negative id becomes a ten-byte varint because the int is sign-extended to UInt64.
			ProtocolParser.WriteUInt64(stream, (UInt64)instance.LeaderId);
		}
		public static byte[] SerializeToBytes(AdvancedLeader instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		#endregion
	}
}
namespace Msg
{
	[global::System.Serializable]
	public class AdvancedLeaderS2C
	{
		/// <summary>
		/// With no Parts field, Materials takes number 3 (tag 26) and CurCoin number 4 (tag 32).
		/// Tag 26 therefore means Materials here but Parts in the star-upgrade reply.
		/// </summary>
		public const int ErrCodeFieldID = 1;
		public const int LeaderFieldID = 2;
		public const int MaterialsFieldID = 3;
		public const int CurCoinFieldID = 4;

		public int ErrCode { get; set; }
		public LeaderInfo Leader { get; set; }
		public List<Material> Materials { get; set; }
		/// <summary>
		/// 当前玩家铜币数量
		/// </summary>
		public int CurCoin { get; set; }
		#region Get/Deserialize/Serialize
		
		public static AdvancedLeaderS2C Deserialize (Stream stream)
		{
			AdvancedLeaderS2C instance = new AdvancedLeaderS2C();
			Deserialize(stream, instance);
			return instance;
		}


		public static AdvancedLeaderS2C DeserializeLengthDelimited(Stream stream)
		{
			
			AdvancedLeaderS2C instance = new AdvancedLeaderS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static AdvancedLeaderS2C DeserializeLength(Stream stream, int length)
		{
			AdvancedLeaderS2C instance = new AdvancedLeaderS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}


		public static AdvancedLeaderS2C Deserialize(byte[] buffer)
		{
			AdvancedLeaderS2C instance = new AdvancedLeaderS2C();
			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}


		public static AdvancedLeaderS2C Deserialize(byte[] buffer, AdvancedLeaderS2C instance)
		{

			using(var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		
		public static AdvancedLeaderS2C Deserialize(Stream stream, AdvancedLeaderS2C instance)
		{
			// Only Materials has to be created; Leader stays null until a tag-18 field arrives.
			if(instance.Materials == null)
				instance.Materials = new List<Material>();
			while (true)
			{

		    	int keyByte = stream.ReadByte();
		    	if(keyByte == -1)
		    	{
		    		break;
		    	}

		    	switch (keyByte)
				{
					case 8:
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.Leader == null)
							instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
						else
							LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
						continue;
					case 26:
						instance.Materials.Add(Material.DeserializeLengthDelimited(stream));
						continue;
					// Tag 32 is field 4 as a varint. A tag 40 from the star-upgrade reply's layout
					// falls through to ReadKey and is skipped as an unknown field 5.
					case 32:
						instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;		
		}


		public static AdvancedLeaderS2C DeserializeLengthDelimited(Stream stream, AdvancedLeaderS2C instance)
		{
			if(instance.Materials == null)
				instance.Materials = new List<Material>();
			// The prefix is added to the position just after it, as in the other length-delimited
			// readers; because the list was created first, an empty payload still yields an empty
			// Materials list.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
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
		    	if(keyByte == -1)
		    	{	
		    		throw new EndOfStreamException();
		    	}

		    	switch (keyByte)
				{
					case 8:
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.Leader == null)
							instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
						else
							LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
						continue;
					case 26:
						instance.Materials.Add(Material.DeserializeLengthDelimited(stream));
						continue;
					case 32:
						instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;		
		}


		public static AdvancedLeaderS2C DeserializeLength(Stream stream, int length, AdvancedLeaderS2C instance)
		{
			if(instance.Materials == null)
				instance.Materials = new List<Material>();
			// Bounded by the caller's length, so this can read a reply whose size is carried
			// outside the stream, with no prefix in front of it.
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
		    	if(keyByte == -1)
		    	{	
		    		throw new EndOfStreamException();
		    	}

		    	switch (keyByte)
				{
					case 8:
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.Leader == null)
							instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
						else
							LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
						continue;
					case 26:
						instance.Materials.Add(Material.DeserializeLengthDelimited(stream));
						continue;
					case 32:
						instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;		
		}

		public static void Serialize(Stream stream, AdvancedLeaderS2C instance)
		{		
			// ErrCode
			stream.WriteByte((byte)8);
			ProtocolParser.WriteUInt64(stream, (UInt64)instance.ErrCode);
			
			// Leader
			if(instance.Leader == null)
				throw new ArgumentNullException("Leader", "Required by proto specification.");
			stream.WriteByte((byte)18);
			using (var ms = new MemoryStream())
			{
				LeaderInfo.Serialize(ms, instance.Leader);
				uint preKeyLen = (uint)ms.Length;
				ProtocolParser.WriteUInt32(stream, preKeyLen);
				stream.Write(ms.GetBuffer(), 0, (int)ms.Length);
			}
	
			// Each Material becomes its own tag-26 record, so the list's order is kept on the wire
			// and restored on read.
			if(instance.Materials != null)
			{
				foreach(var material in instance.Materials)
				{
					
					stream.WriteByte((byte)26);
					using (var ms = new MemoryStream())
					{
						Material.Serialize(ms, material);
						uint preKeyLen = (uint)ms.Length;
						ProtocolParser.WriteUInt32(stream, preKeyLen);
						stream.Write(ms.GetBuffer(), 0, (int)ms.Length);
			    	}
	
				}
			}
					
			// CurCoin
			stream.WriteByte((byte)32);
			// CurCoin is written even when it is zero, which costs the two bytes 20 00.
			ProtocolParser.WriteUInt64(stream, (UInt64)instance.CurCoin);
		}
		public static byte[] SerializeToBytes(AdvancedLeaderS2C instance)
		{
			// Serializes into a fresh MemoryStream and returns a copy of exactly the written
			// bytes, so a null Leader throws here before any array is returned.
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		#endregion
	}
}
