/*
 * Carries an error code, an embedded LeaderInfo, a money amount and a list of Material messages,
 * and reads and writes them in the protocol-buffer wire format through the SilentOrbit
 * ProtocolParser. Convenience overloads create an instance or wrap a byte array and forward to
 * three readers. These readers stop at the end of the stream, at the end given by a varint length
 * prefix, or after a length the caller passes. Each reader makes sure ChangedMaterial exists
 * before its loop and appends one entry per field-4 occurrence. Serialize requires Leader, writes
 * embedded messages through temporary buffers to get their length prefixes, and emits one field-4
 * entry per list item.
 */
namespace Msg
{
    [System.Serializable]
  public class RefreshCowryS2C
  {
      /// <summary>
      /// Key bytes combine these numbers with the wire type. Fields 1 and 3 are varints (8, 24),
      /// and fields 2 and 4 are length-delimited (18, 34).
      /// </summary>
      public const int ErrCodeFieldID = 1;
      public const int LeaderFieldID = 2;
      public const int CurMoneyFieldID = 3;
      public const int ChangedMaterialFieldID = 4;
      
      public RefreshCowryS2C() {}
      
      public static Msg.RefreshCowryS2C Deserialize(System.IO.Stream stream)
      {
          Msg.RefreshCowryS2C instance =  new Msg.RefreshCowryS2C();
          Deserialize(stream, instance);
          return instance;
      }
      
      public static Msg.RefreshCowryS2C DeserializeLengthDelimited(System.IO.Stream stream)
      {
          Msg.RefreshCowryS2C instance =  new Msg.RefreshCowryS2C();
          DeserializeLengthDelimited(stream, instance);
          return instance;
      }
      
      
      public static Msg.RefreshCowryS2C DeserializeLength(System.IO.Stream stream, int length)
      {
          Msg.RefreshCowryS2C instance =  new Msg.RefreshCowryS2C();
          DeserializeLength(stream, length, instance);
          return instance;
      }
      
      public static Msg.RefreshCowryS2C Deserialize(byte[] buffer)
      {
          Msg.RefreshCowryS2C instance =  new Msg.RefreshCowryS2C();
          using(System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
              Deserialize(ms, instance);
          return instance;
      }
      
      /// <summary>
      /// Reuses the given instance. Scalars are overwritten and Leader is merged, but
      /// ChangedMaterial is appended to, so entries from an earlier read remain unless the caller
      /// clears the list.
      /// </summary>
      public static Msg.RefreshCowryS2C Deserialize(byte[] buffer, Msg.RefreshCowryS2C instance)
      {
          using(System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
              Deserialize(ms, instance);
          return instance;
      }
      
      public static Msg.RefreshCowryS2C Deserialize(System.IO.Stream stream, Msg.RefreshCowryS2C instance)
      {
          // The list is created up front so case 34 can add to it. After any read ChangedMaterial
          // is non-null, and it is empty if no field 4 appeared.
          if (instance.ChangedMaterial == null)
              instance.ChangedMaterial = new global::System.Collections.Generic.List<Msg.Material>();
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
                  instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                  continue;
                // A second field 2 merges into the existing LeaderInfo instead of replacing it.
                case 18:
                {
                  if (instance.Leader == null)
                      instance.Leader = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
                  else
                      Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                  continue;
                }
                case 24:
                  instance.CurMoney = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                  continue;
                // Field 4 repeats: each occurrence is one length-delimited Material appended in
                // stream order, so three such fields yield three items.
                case 34:
                  instance.ChangedMaterial.Add(Msg.Material.DeserializeLengthDelimited(stream));
                  continue;
              }
              
              // Any other byte begins a key that ReadKey finishes decoding. Field 0 means
              // misaligned input and throws; other fields are skipped.
              SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
              uint field = key.Field;
              if (field == 0)
                  throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
              
              SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
          }
          
          return instance;
      }
      public static Msg.RefreshCowryS2C DeserializeLengthDelimited(System.IO.Stream stream, Msg.RefreshCowryS2C instance)
      {
        if (instance.ChangedMaterial == null)
            instance.ChangedMaterial = new global::System.Collections.Generic.List<Msg.Material>();
        // The length prefix plus the position after it is the absolute end of the body, which
        // requires the stream to report Position.
        long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
        limit += stream.Position;
        while (stream.Position < limit)
        {
            int keyByte = stream.ReadByte();
            // A stream that ends before the limit is truncated input.
            if (keyByte == -1)
                throw new global::System.IO.EndOfStreamException();
            switch (keyByte)
            {
              case 8:
                instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 18:
              {
                if (instance.Leader == null)
                    instance.Leader = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
                else
                    Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                continue;
              }
              case 24:
                instance.CurMoney = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 34:
                instance.ChangedMaterial.Add(Msg.Material.DeserializeLengthDelimited(stream));
                continue;
            }
            
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
        // Rejects a message whose last field, such as a nested LeaderInfo or Material, extended
        // past the declared length.
        if (stream.Position != limit)
            throw new global::System.InvalidOperationException("Read past max limit");
        return instance;
      }
      
      public static Msg.RefreshCowryS2C DeserializeLength(System.IO.Stream stream, int length, Msg.RefreshCowryS2C instance)
      {
        if (instance.ChangedMaterial == null)
            instance.ChangedMaterial = new global::System.Collections.Generic.List<Msg.Material>();
        // The body length comes from the caller instead of a prefix; otherwise this matches the
        // length-delimited reader.
        long limit = stream.Position + length;
        while (stream.Position < limit)
        {
            int keyByte = stream.ReadByte();
            if (keyByte == -1)
                throw new global::System.IO.EndOfStreamException();
            switch (keyByte)
            {
              case 8:
                instance.ErrCode = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 18:
              {
                if (instance.Leader == null)
                    instance.Leader = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
                else
                    Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.Leader);
                continue;
              }
              case 24:
                instance.CurMoney = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
              case 34:
                instance.ChangedMaterial.Add(Msg.Material.DeserializeLengthDelimited(stream));
                continue;
            }
            
            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
        }
        if (stream.Position != limit)
            throw new global::System.InvalidOperationException("Read past max limit");
        return instance;
      }
      
      public static void Serialize(System.IO.Stream stream, Msg.RefreshCowryS2C instance)
      {
        // ErrCode and CurMoney are written even when they are zero.
        stream.WriteByte(8);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
        // Leader is required, and ErrCode is already on the stream when this throws.
        if(instance.Leader == null)
          throw new global::System.ArgumentNullException("Leader", "Required by proto specification.");
        stream.WriteByte(18);
        // Encoding into a temporary stream yields the length that must precede the body. GetBuffer
        // can be larger than the data, so only LeaderLength bytes are copied. A 5-byte LeaderInfo
        // is written as 12 05 followed by those bytes.
        using (var msLeader = new System.IO.MemoryStream())
        {
            Msg.LeaderInfo.Serialize(msLeader, instance.Leader);
            uint LeaderLength = (uint)msLeader.Length;
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, LeaderLength);
            stream.Write(msLeader.GetBuffer(), 0, (int)LeaderLength);
        }
        stream.WriteByte(24);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMoney);
        // A null list writes nothing, the same as an empty one. Each item gets its own key 34 and
        // length prefix rather than sharing one packed block.
        if (instance.ChangedMaterial != null)
        {
          foreach (Msg.Material item in instance.ChangedMaterial)
          {
              stream.WriteByte(34);
              using (var msChangedMaterial = new System.IO.MemoryStream())
              {
                  Msg.Material.Serialize(msChangedMaterial, item);
                  uint ChangedMaterialLength = (uint)msChangedMaterial.Length;
                  SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ChangedMaterialLength);
                  stream.Write(msChangedMaterial.GetBuffer(), 0, (int)ChangedMaterialLength);
              }
          }
        }
      }
      
      /// <summary>
      /// Returns the message without a length prefix; ToArray copies only the written bytes.
      /// </summary>
      public static byte[] SerializeToBytes(Msg.RefreshCowryS2C instance)
      {
          using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
          {
              Serialize(ms, instance);
              return ms.ToArray();
          }
      }
      
      public int ErrCode { get; set; }
      
      public Msg.LeaderInfo Leader { get; set; }
      
      public int CurMoney { get; set; }
      
      /// <summary>
      /// Non-null after any read. It may be null before Serialize, which then writes no field 4.
      /// </summary>
      public global::System.Collections.Generic.List<Msg.Material> ChangedMaterial { get; set; }
  }
}
