/*
 * Carries an error code, an optional nested LeaderInfo message and a repeated list of Part
 * messages, encoded as protocol buffer fields 1, 2 and 3. Each Deserialize variant first makes
 * sure CostPart is a list, then loops over keys. It stores ErrCode, creates or merges into Leader,
 * appends every Part it meets and skips unknown fields. Nested messages are read by their own
 * DeserializeLengthDelimited, which consumes the length prefix that Serialize writes. Serialize
 * emits ErrCode unconditionally, then passes each non-null nested message through a temporary
 * MemoryStream so its length can be written before its bytes.
 */
using System;
using System.Collections.Generic;
namespace Msg
{
  [Serializable]
  public class LeaderLevelBreakS2C
  {
    public LeaderLevelBreakS2C ()
    {
    }
  
    /// <summary>
    /// Field 1, varint. Like the other int fields here, it round-trips negative values through a
    /// ulong cast.
    /// </summary>
    public int ErrCode { get; set; }
  
    /// <summary>
    /// Field 2. Null means the field is absent, and Serialize writes nothing for it.
    /// </summary>
    public LeaderInfo Leader { get; set; }
  
    /// <summary>
    /// Field 3, repeated. Each element is a separate length-delimited entry on the wire.
    /// </summary>
    public List<Part> CostPart { get; set; }

    public static LeaderLevelBreakS2C Deserialize (global::System.IO.Stream stream)
    {
      var instance = new LeaderLevelBreakS2C ();
      Deserialize (stream, instance);
      return instance;
    }

    public static LeaderLevelBreakS2C DeserializeLengthDelimited (global::System.IO.Stream stream)
    {
      var instance = new LeaderLevelBreakS2C ();
      DeserializeLengthDelimited (stream, instance);
      return instance;
    }

    public static LeaderLevelBreakS2C DeserializeLength (global::System.IO.Stream stream, int length)
    {
      var instance = new LeaderLevelBreakS2C ();
      DeserializeLength (stream, length, instance);
      return instance;
    }

    public static LeaderLevelBreakS2C Deserialize (byte[] buffer)
    {
      var instance = new LeaderLevelBreakS2C ();
      using (var ms = new global::System.IO.MemoryStream (buffer))
        Deserialize (ms, instance);
      return instance;
    }

    /// <summary>
    /// Reusing an instance merges: ErrCode is overwritten only if present, Leader is merged into,
    /// and parts are appended to the existing list.
    /// </summary>
    public static LeaderLevelBreakS2C Deserialize (byte[] buffer, LeaderLevelBreakS2C instance)
    {
      using (var ms = new global::System.IO.MemoryStream (buffer))
        Deserialize (ms, instance);
      return instance;
    }

    public static LeaderLevelBreakS2C Deserialize (global::System.IO.Stream stream, LeaderLevelBreakS2C instance)
    {
      // Created before the loop so that case 26 can always Add. An existing list is kept, so its
      // old items remain.
      if (instance.CostPart == null)
        instance.CostPart = new global::System.Collections.Generic.List<Part> ();
      while (true) {
        int keyByte = stream.ReadByte ();
        if (keyByte == -1)
          break;
        switch (keyByte) {
          // 8 is (1 << 3) | 0, meaning field 1 as a varint.
          case 8:
{
            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
            continue;
}
          // 18 is (2 << 3) | 2, meaning field 2, length-delimited. A repeated occurrence merges
          // into the Leader already read rather than replacing it.
          case 18:
{
            if (instance.Leader == null)
              instance.Leader = LeaderInfo.DeserializeLengthDelimited (stream);
            else
              LeaderInfo.DeserializeLengthDelimited (stream, instance.Leader);
            continue;
}
          // 26 is (3 << 3) | 2. Each occurrence adds one Part, so two entries yield a list of two.
          case 26:
{
            instance.CostPart.Add (Part.DeserializeLengthDelimited (stream));
            continue;
}
          default:
{
            // Unknown keys and multi-byte keys are decoded and their values skipped. Field number
            // 0 is rejected.
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::System.Exception ("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static LeaderLevelBreakS2C DeserializeLengthDelimited (global::System.IO.Stream stream, LeaderLevelBreakS2C instance)
    {
      // The list is made sure of before the length prefix is read, the same as in the unbounded
      // variant.
      if (instance.CostPart == null)
        instance.CostPart = new global::System.Collections.Generic.List<Part> ();
      // The limit counts bytes after the prefix. Nested reads in cases 18 and 26 consume their own
      // prefixes; if one ends past this limit, the check below throws.
      long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
      length += stream.Position;
      while (true) {
        if (stream.Position >= length) {
          if (stream.Position == length)
            break;
          else
            throw new global::System.InvalidOperationException ("Read past max limit");
        }
        int keyByte = stream.ReadByte ();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException ();
        switch (keyByte) {
          case 8:
{
            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
            continue;
}
          case 18:
{
            if (instance.Leader == null)
              instance.Leader = LeaderInfo.DeserializeLengthDelimited (stream);
            else
              LeaderInfo.DeserializeLengthDelimited (stream, instance.Leader);
            continue;
}
          case 26:
{
            instance.CostPart.Add (Part.DeserializeLengthDelimited (stream));
            continue;
}
          default:
{
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::System.Exception ("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static LeaderLevelBreakS2C DeserializeLength (global::System.IO.Stream stream, int length, LeaderLevelBreakS2C instance)
    {
      if (instance.CostPart == null)
        instance.CostPart = new global::System.Collections.Generic.List<Part> ();
      // A caller-given length replaces the prefix, and the limit is absolute, counted from the
      // current Position.
      long limit = stream.Position + length;
      while (true) {
        if (stream.Position >= limit) {
          if (stream.Position == limit)
            break;
          else
            throw new global::System.InvalidOperationException ("Read past max limit");
        }
        int keyByte = stream.ReadByte ();
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException ();
        switch (keyByte) {
          case 8:
{
            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
            continue;
}
          case 18:
{
            if (instance.Leader == null)
              instance.Leader = LeaderInfo.DeserializeLengthDelimited (stream);
            else
              LeaderInfo.DeserializeLengthDelimited (stream, instance.Leader);
            continue;
}
          case 26:
{
            instance.CostPart.Add (Part.DeserializeLengthDelimited (stream));
            continue;
}
          default:
{
            var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::System.Exception ("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize (global::System.IO.Stream stream, LeaderLevelBreakS2C instance)
    {
      // Written even when ErrCode is 0, so the encoded message always has at least two bytes;
      // ErrCode 0 alone gives 0x08 0x00.
      stream.WriteByte (8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64 (stream, (ulong)instance.ErrCode);
      if (instance.Leader != null) {
        stream.WriteByte (18);
        // The nested message is serialized into its own buffer first, because its length prefix
        // must come before its bytes and is unknown until they are written.
        using (var msInstanceLeader = new global::System.IO.MemoryStream ()) {
          LeaderInfo.Serialize (msInstanceLeader, instance.Leader);
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, (uint)msInstanceLeader.Length);
          msInstanceLeader.WriteTo (stream);
        }
      }
      // A null list writes nothing, and an empty list also writes nothing, so both decode as an
      // empty list.
      if (instance.CostPart != null)
        foreach (var instanceCostPart in instance.CostPart) {
          stream.WriteByte (26);
          using (var msinstanceCostPart = new global::System.IO.MemoryStream ()) {
            Part.Serialize (msinstanceCostPart, instanceCostPart);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, (uint)msinstanceCostPart.Length);
            msinstanceCostPart.WriteTo (stream);
          }
        }
    }

    /// <summary>
    /// Returns the exact encoded bytes, in the form the byte[] Deserialize overloads read.
    /// </summary>
    public static byte[] SerializeToBytes (LeaderLevelBreakS2C instance)
    {
      using (var ms = new global::System.IO.MemoryStream ()) {
        Serialize (ms, instance);
        return ms.ToArray ();
      }
    }

    /// <summary>
    /// Field numbers 1 to 3 line up with key bytes 8, 18 and 26 above.
    /// </summary>
    public const int ErrCodeFieldID = 1;

    public const int LeaderFieldID = 2;

    public const int CostPartFieldID = 3;
  }
}
