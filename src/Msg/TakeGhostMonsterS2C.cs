/*
 * Carries an error code, an optional GhostMonster message, the integer FristTakeGhostMonsterId and
 * an optional Part message, encoded as protocol buffer fields 1, 2, 4 and 5. Each Deserialize
 * variant loops over key bytes, sets the two integers directly, and creates or merges into the two
 * nested messages through their own length-delimited readers. Other keys, including any for field
 * 3, are skipped. The variants differ only in where the loop stops. Serialize writes the integers
 * unconditionally and writes each non-null nested message behind a length prefix taken from a
 * temporary buffer.
 */
using System;
namespace Msg
{
  [Serializable]
  public class TakeGhostMonsterS2C
  {
    public TakeGhostMonsterS2C ()
    {
    }
  
    /// <summary>
    /// Field 1, varint, key byte 8.
    /// </summary>
    public int ErrCode { get; set; }
  
    /// <summary>
    /// Field 2, length-delimited. Null is omitted on write.
    /// </summary>
    public GhostMonster GhostMonster { get; set; }
  
    /// <summary>
    /// Field 4, varint, key byte 32. Written even when 0.
    /// </summary>
    public int FristTakeGhostMonsterId { get; set; }
  
    /// <summary>
    /// Field 5, length-delimited, key byte 42. Null is omitted on write.
    /// </summary>
    public Part Part { get; set; }

    public static TakeGhostMonsterS2C Deserialize (global::System.IO.Stream stream)
    {
      var instance = new TakeGhostMonsterS2C ();
      Deserialize (stream, instance);
      return instance;
    }

    public static TakeGhostMonsterS2C DeserializeLengthDelimited (global::System.IO.Stream stream)
    {
      var instance = new TakeGhostMonsterS2C ();
      DeserializeLengthDelimited (stream, instance);
      return instance;
    }

    public static TakeGhostMonsterS2C DeserializeLength (global::System.IO.Stream stream, int length)
    {
      var instance = new TakeGhostMonsterS2C ();
      DeserializeLength (stream, length, instance);
      return instance;
    }

    public static TakeGhostMonsterS2C Deserialize (byte[] buffer)
    {
      var instance = new TakeGhostMonsterS2C ();
      using (var ms = new global::System.IO.MemoryStream (buffer))
        Deserialize (ms, instance);
      return instance;
    }

    /// <summary>
    /// Merges into an existing instance. Nested messages already present are updated in place, not
    /// replaced.
    /// </summary>
    public static TakeGhostMonsterS2C Deserialize (byte[] buffer, TakeGhostMonsterS2C instance)
    {
      using (var ms = new global::System.IO.MemoryStream (buffer))
        Deserialize (ms, instance);
      return instance;
    }

    public static TakeGhostMonsterS2C Deserialize (global::System.IO.Stream stream, TakeGhostMonsterS2C instance)
    {
      // Runs until end of stream, so any trailing data after this message would be parsed as more
      // fields.
      while (true) {
        int keyByte = stream.ReadByte ();
        if (keyByte == -1)
          break;
        switch (keyByte) {
          // (1 << 3) | 0, meaning field 1 as a varint.
          case 8:
{
            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
            continue;
}
          // (2 << 3) | 2. Because a new GhostMonster is created only when null, a second
          // occurrence merges into the first.
          case 18:
{
            if (instance.GhostMonster == null)
              instance.GhostMonster = GhostMonster.DeserializeLengthDelimited (stream);
            else
              GhostMonster.DeserializeLengthDelimited (stream, instance.GhostMonster);
            continue;
}
          // (4 << 3) | 0 = 32. Field 3 has no case, so its keys go to default.
          case 32:
{
            instance.FristTakeGhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
            continue;
}
          // (5 << 3) | 2 = 42, handled the same way as GhostMonster.
          case 42:
{
            if (instance.Part == null)
              instance.Part = Part.DeserializeLengthDelimited (stream);
            else
              Part.DeserializeLengthDelimited (stream, instance.Part);
            continue;
}
          default:
{
            // Decodes the full key and skips its value. Field 0 throws because no valid key
            // encodes it.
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

    public static TakeGhostMonsterS2C DeserializeLengthDelimited (global::System.IO.Stream stream, TakeGhostMonsterS2C instance)
    {
      // Requires a stream with Position. The length prefix is read first, and the limit is set
      // relative to the position just after it.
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
        // Same dispatch as the unbounded variant. Nested reads advance Position by their own
        // prefix plus contents.
        switch (keyByte) {
          case 8:
{
            instance.ErrCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
            continue;
}
          case 18:
{
            if (instance.GhostMonster == null)
              instance.GhostMonster = GhostMonster.DeserializeLengthDelimited (stream);
            else
              GhostMonster.DeserializeLengthDelimited (stream, instance.GhostMonster);
            continue;
}
          case 32:
{
            instance.FristTakeGhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
            continue;
}
          case 42:
{
            if (instance.Part == null)
              instance.Part = Part.DeserializeLengthDelimited (stream);
            else
              Part.DeserializeLengthDelimited (stream, instance.Part);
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

    public static TakeGhostMonsterS2C DeserializeLength (global::System.IO.Stream stream, int length, TakeGhostMonsterS2C instance)
    {
      // The caller supplies the length. For example, a length of 0 returns at once with the
      // instance unchanged.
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
            if (instance.GhostMonster == null)
              instance.GhostMonster = GhostMonster.DeserializeLengthDelimited (stream);
            else
              GhostMonster.DeserializeLengthDelimited (stream, instance.GhostMonster);
            continue;
}
          case 32:
{
            instance.FristTakeGhostMonsterId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
            continue;
}
          case 42:
{
            if (instance.Part == null)
              instance.Part = Part.DeserializeLengthDelimited (stream);
            else
              Part.DeserializeLengthDelimited (stream, instance.Part);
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

    public static void Serialize (global::System.IO.Stream stream, TakeGhostMonsterS2C instance)
    {
      // ErrCode 1 writes 0x08 0x01, and a negative code writes a ten-byte varint after the key.
      stream.WriteByte (8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64 (stream, (ulong)instance.ErrCode);
      if (instance.GhostMonster != null) {
        stream.WriteByte (18);
        // Buffered first so the prefix can give the exact byte count. For example, a GhostMonster
        // that serializes to 6 bytes emits 0x12 0x06 followed by those 6 bytes.
        using (var msInstanceGhostMonster = new global::System.IO.MemoryStream ()) {
          GhostMonster.Serialize (msInstanceGhostMonster, instance.GhostMonster);
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, (uint)msInstanceGhostMonster.Length);
          msInstanceGhostMonster.WriteTo (stream);
        }
      }
      // Key 32 for field 4. Always written, unlike the nested fields.
      stream.WriteByte (32);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64 (stream, (ulong)instance.FristTakeGhostMonsterId);
      if (instance.Part != null) {
        stream.WriteByte (42);
        // Same buffer-then-prefix pattern as GhostMonster, with key byte 42 (0x2A).
        using (var msInstancePart = new global::System.IO.MemoryStream ()) {
          Part.Serialize (msInstancePart, instance.Part);
          global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, (uint)msInstancePart.Length);
          msInstancePart.WriteTo (stream);
        }
      }
    }

    public static byte[] SerializeToBytes (TakeGhostMonsterS2C instance)
    {
      // The returned array holds just this message, with no outer length prefix.
      using (var ms = new global::System.IO.MemoryStream ()) {
        Serialize (ms, instance);
        return ms.ToArray ();
      }
    }

    /// <summary>
    /// These are field numbers. Each key byte above is its field number shifted left by three, plus
    /// the wire type.
    /// </summary>
    public const int ErrCodeFieldID = 1;

    public const int GhostMonsterFieldID = 2;

    public const int FristTakeGhostMonsterIdFieldID = 4;

    public const int PartFieldID = 5;
  }
}
