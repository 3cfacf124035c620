/*
 * Encodes and decodes a reply in the protocol buffers wire format. It carries an error code (field
 * 1), a required LeaderInfo (field 2), coin and money counts (fields 3 and 4) and a repeated list
 * of Material (field 5). Each reader first makes sure the Material list exists, then dispatches on
 * key bytes. Nested and repeated entries are read with the other types' length-delimited readers.
 * Serialize writes the fields in number order and refuses to run without a Leader. Reading into an
 * existing instance overwrites scalars, merges into an existing Leader and appends to the Material
 * list.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[System.Serializable]
	public class ResetLeaderS2C
	{
		public ResetLeaderS2C()
		{
		}
		
		#region Format properties
		public const int ErrCodeFieldID = 1;
		public const int LeaderFieldID = 2;
		public const int CurCoinFieldID = 3;
		public const int CurMoneyFieldID = 4;
		public const int MaterialFieldID = 5;
		#endregion
		
		
		#region ResetLeaderS2C
		
		public int ErrCode {
		    get;
		    set;
		}
		
		public LeaderInfo Leader {
		    get;
		    set;
		}
		
		public int CurCoin {
		    get;
		    set;
		}
		
		public int CurMoney {
		    get;
		    set;
		}
		
		/// <summary>
		/// Holds entries in the order they arrive. Each occurrence of field 5 adds one element, and
		/// reading never replaces the list.
		/// </summary>
		public List<Material> Material {
		    get;
		    set;
		}
		
		#endregion
		
		
		public static ResetLeaderS2C Deserialize(Stream stream)
		{
		    var instance = new ResetLeaderS2C();
		    Deserialize(stream, instance);
		    return instance;
		}
		
		public static ResetLeaderS2C DeserializeLengthDelimited(Stream stream)
		{
		    ResetLeaderS2C instance = new ResetLeaderS2C();
		    ResetLeaderS2C.DeserializeLengthDelimited(stream, instance);
		    return instance;
		}
		
		public static ResetLeaderS2C DeserializeLength(Stream stream, int length)
		{
		    ResetLeaderS2C instance = new ResetLeaderS2C();
		    ResetLeaderS2C.DeserializeLength(stream, length, instance);
		    return instance;
		}
		
		public static ResetLeaderS2C Deserialize(byte[] buffer)
		{
			ResetLeaderS2C instance = new ResetLeaderS2C();
			using(var ms = new MemoryStream(buffer))
			    Deserialize(ms, instance);
			return instance;
		}

		public static ResetLeaderS2C Deserialize(byte[] buffer, ResetLeaderS2C instance)
		{
		    using(var ms = new MemoryStream(buffer))
		        Deserialize(ms, instance);
			return instance;
		}

		public static ResetLeaderS2C Deserialize(Stream stream, ResetLeaderS2C instance)
		{
		    // The list must exist before the loop because key 42 appends to it directly.
		    if (instance.Material == null)
		        instance.Material = new List<Material>();
		    while(true)
		    {
		        int keyByte = stream.ReadByte();
		        if (keyByte == -1)
		            break;
		        Key key;
		        switch (keyByte)
		        {
		            case 8:
		                
		                instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
		                continue;
		            // 18 is field 2 (16) plus wire type 2. 24 and 32 are fields 3 and 4 as
		            // varints. 42 is field 5 (40) plus 2.
		            case 18:
		                
		                if(instance.Leader == null)
		                    instance.Leader = LeaderInfo.DeserializeLengthDelimited(stream);
		                else
		                	LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
		                continue;
		            case 24:
		                
		                instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 32:
		                
		                instance.CurMoney = (int)ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 42:
		                
		                // The name is qualified with Msg because inside this class Material
		                // resolves to the list property. Reusing an instance keeps entries from
		                // earlier reads and adds the new ones, so clear the list first to get only
		                // fresh entries.
		                instance.Material.Add(Msg.Material.DeserializeLengthDelimited(stream));
		                continue;
		            default:
		                
		                key = ProtocolParser.ReadKey((byte)keyByte, stream);
		                if(key.Field == 0)
		                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
		                ProtocolParser.SkipKey(stream, key);
		                continue;
		        }
		    }
		    return instance;
		}
		
		public static ResetLeaderS2C DeserializeLengthDelimited(Stream stream, ResetLeaderS2C instance)
		{
		    if (instance.Material == null)
		        instance.Material = new List<Material>();
			long length = ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		
		public static ResetLeaderS2C DeserializeLength(Stream stream, int length, ResetLeaderS2C instance)
		{
		    if (instance.Material == null)
		        instance.Material = new List<Material>();
		    // The limit depends on Position, so the stream must support it. For example, a 12-byte
		    // body starting at position 4 ends the loop at 16. An entry that runs on to 17 throws
		    // InvalidOperationException.
		    long limit = stream.Position + length;
		    while(true)
		    {
		        if(stream.Position >= limit)
		        {
		            if (stream.Position == limit)
		                break;
		            else
		                throw new InvalidOperationException("Read past max limit");
		        }
		        int keyByte = stream.ReadByte();
		        if (keyByte == -1)
		            throw new System.IO.EndOfStreamException();
		        Key key;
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
		            case 24:
		                
		                instance.CurCoin = (int)ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 32:
		                
		                instance.CurMoney = (int)ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 42:
		                
		                instance.Material.Add(Msg.Material.DeserializeLengthDelimited(stream));
		                continue;
		            default:
		                
		                key = ProtocolParser.ReadKey((byte)keyByte, stream);
		                if(key.Field == 0)
		                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
		                ProtocolParser.SkipKey(stream, key);
		                continue;
		        }
		    }
		    return instance;
		}

		public static void Serialize(Stream stream, ResetLeaderS2C instance)
		{
		    
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
			// This check runs after the error code has been written, so a throw leaves those bytes
			// in the stream.
			if(instance.Leader == null)
				throw new ArgumentNullException("Leader", "Required by proto specification.");
			stream.WriteByte(18);
			using(var msLeader = new MemoryStream())
			{
				LeaderInfo.Serialize(msLeader, instance.Leader);
				uint size = (uint)msLeader.Length;
				ProtocolParser.WriteUInt32(stream, size);
				// Each nested message is first serialized into its own MemoryStream because its
				// varint length prefix must come before the body. Only size bytes of the GetBuffer
				// array are used, since that array can be larger.
				stream.Write(msLeader.GetBuffer(), 0, (int)size);
	   		}
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.CurCoin);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMoney);
			if(instance.Material != null)
			{
				// Each Material is written as a separate field 5 entry with key 42 and its own
				// length, which is the repeated form the reader's Add in case 42 expects. An empty
				// or null list writes nothing.
				foreach(var instanceMaterial in instance.Material)
				{
					stream.WriteByte(42);
					using(var msMaterial = new MemoryStream())
					{
						Msg.Material.Serialize(msMaterial, instanceMaterial);
						uint size = (uint)msMaterial.Length;
						ProtocolParser.WriteUInt32(stream, size);
						stream.Write(msMaterial.GetBuffer(), 0, (int)size);
				   }
				}
			}
		}
		
		public static byte[] SerializeToBytes(ResetLeaderS2C instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
	}
	
}
