/*
 * Holds a single integer, LeaderId, and converts it to and from protocol buffer bytes as field 2,
 * encoded as a varint. The Deserialize, DeserializeLengthDelimited and DeserializeLength entry
 * points share one key-dispatch loop and differ mainly in where reading stops: at end of stream,
 * after a varint length prefix, or after a byte count the caller gives. Overloads without an
 * instance create a fresh one and delegate to the overloads that fill a passed instance. Serialize
 * and SerializeToBytes do the reverse.
 */
using System;
namespace Msg
{
  [Serializable]
  public class LeaderLevelBreak
  {
    public LeaderLevelBreak ()
    {
    }
  
    /// <summary>
    /// Written as field 2. A negative value is cast to ulong on write, which produces a ten-byte
    /// varint, and the cast back to int on read restores it, so -1 round-trips as -1.
    /// </summary>
    public int LeaderId { get; set; }

    public static LeaderLevelBreak Deserialize (global::System.IO.Stream stream)
    {
      var instance = new LeaderLevelBreak ();
      Deserialize (stream, instance);
      return instance;
    }

    public static LeaderLevelBreak DeserializeLengthDelimited (global::System.IO.Stream stream)
    {
      var instance = new LeaderLevelBreak ();
      DeserializeLengthDelimited (stream, instance);
      return instance;
    }

    public static LeaderLevelBreak DeserializeLength (global::System.IO.Stream stream, int length)
    {
      var instance = new LeaderLevelBreak ();
      DeserializeLength (stream, length, instance);
      return instance;
    }

    public static LeaderLevelBreak Deserialize (byte[] buffer)
    {
      var instance = new LeaderLevelBreak ();
      using (var ms = new global::System.IO.MemoryStream (buffer))
        Deserialize (ms, instance);
      return instance;
    }

    /// <summary>
    /// Fills the passed instance instead of a new one, so a field absent from the buffer keeps its
    /// current value.
    /// </summary>
    public static LeaderLevelBreak Deserialize (byte[] buffer, LeaderLevelBreak instance)
    {
      using (var ms = new global::System.IO.MemoryStream (buffer))
        Deserialize (ms, instance);
      return instance;
    }

    /// <summary>
    /// Reads keys until ReadByte returns -1, so the stream must hold only this message; any
    /// trailing bytes would be parsed as more fields.
    /// </summary>
    public static LeaderLevelBreak Deserialize (global::System.IO.Stream stream, LeaderLevelBreak instance)
    {
      while (true) {
        int keyByte = stream.ReadByte ();
        if (keyByte == -1)
          break;
        switch (keyByte) {
          // 16 is the single-byte key (2 << 3) | 0, meaning field 2 with varint wire type, which
          // matches LeaderIdFieldID.
          case 16:
{
            instance.LeaderId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
            continue;
}
          default:
{
            // Any other first byte, including the start of a multi-byte key, is decoded fully by
            // ReadKey, and SkipKey then skips its value, so unknown fields are tolerated. Field 0
            // is never a valid key, so it aborts the read.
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

    public static LeaderLevelBreak DeserializeLengthDelimited (global::System.IO.Stream stream, LeaderLevelBreak instance)
    {
      // The length prefix counts bytes after the prefix itself, so the stream must support
      // Position. For example, a prefix of 2 read at position 0 leaves Position at 1 and sets the
      // limit to 3.
      long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
      length += stream.Position;
      while (true) {
        // Stopping exactly on the limit is success. Overshooting means a field's value ran past
        // the declared length.
        if (stream.Position >= length) {
          if (stream.Position == length)
            break;
          else
            throw new global::System.InvalidOperationException ("Read past max limit");
        }
        int keyByte = stream.ReadByte ();
        // Unlike the unbounded Deserialize, reaching end of stream before the limit is an error
        // here.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException ();
        switch (keyByte) {
          case 16:
{
            instance.LeaderId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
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

    public static LeaderLevelBreak DeserializeLength (global::System.IO.Stream stream, int length, LeaderLevelBreak instance)
    {
      // Same bounded loop as DeserializeLengthDelimited, but the caller supplies the byte count
      // instead of a prefix being read.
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
          case 16:
{
            instance.LeaderId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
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

    public static void Serialize (global::System.IO.Stream stream, LeaderLevelBreak instance)
    {
      // Always written, even when LeaderId is 0. For example, LeaderId 300 gives the bytes 0x10
      // 0xAC 0x02.
      stream.WriteByte (16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64 (stream, (ulong)instance.LeaderId);
    }

    public static byte[] SerializeToBytes (LeaderLevelBreak instance)
    {
      // ToArray copies only the bytes written, not the stream's spare capacity.
      using (var ms = new global::System.IO.MemoryStream ()) {
        Serialize (ms, instance);
        return ms.ToArray ();
      }
    }

    /// <summary>
    /// This is the field number only; the key byte used above is this value shifted left by three.
    /// </summary>
    public const int LeaderIdFieldID = 2;
  }
}
