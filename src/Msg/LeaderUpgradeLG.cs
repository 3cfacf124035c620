/*
 * Pairs two integers, LeaderId and LgStep, and encodes them as protocol buffer varint fields 1 and
 * 2. The three Deserialize families share one loop: read a key byte, dispatch on it and skip
 * anything unrecognized. They differ in whether they stop at end of stream, at a length prefix
 * they read, or at a length the caller gives. Serialize always writes both fields, so even a
 * default instance encodes to four bytes.
 */
using System;
namespace Msg
{
  [Serializable]
  public class LeaderUpgradeLG
  {
    public LeaderUpgradeLG ()
    {
    }
  
    /// <summary>
    /// Field 1, key byte 8.
    /// </summary>
    public int LeaderId { get; set; }
  
    /// <summary>
    /// Field 2, key byte 16.
    /// </summary>
    public int LgStep { get; set; }

    public static LeaderUpgradeLG Deserialize (global::System.IO.Stream stream)
    {
      var instance = new LeaderUpgradeLG ();
      Deserialize (stream, instance);
      return instance;
    }

    public static LeaderUpgradeLG DeserializeLengthDelimited (global::System.IO.Stream stream)
    {
      var instance = new LeaderUpgradeLG ();
      DeserializeLengthDelimited (stream, instance);
      return instance;
    }

    public static LeaderUpgradeLG DeserializeLength (global::System.IO.Stream stream, int length)
    {
      var instance = new LeaderUpgradeLG ();
      DeserializeLength (stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Wraps the buffer in a MemoryStream, so the whole array is treated as one message with no
    /// length prefix.
    /// </summary>
    public static LeaderUpgradeLG Deserialize (byte[] buffer)
    {
      var instance = new LeaderUpgradeLG ();
      using (var ms = new global::System.IO.MemoryStream (buffer))
        Deserialize (ms, instance);
      return instance;
    }

    public static LeaderUpgradeLG Deserialize (byte[] buffer, LeaderUpgradeLG instance)
    {
      using (var ms = new global::System.IO.MemoryStream (buffer))
        Deserialize (ms, instance);
      return instance;
    }

    /// <summary>
    /// Fields may arrive in any order and may repeat; the last value read for each one wins.
    /// </summary>
    public static LeaderUpgradeLG Deserialize (global::System.IO.Stream stream, LeaderUpgradeLG instance)
    {
      while (true) {
        int keyByte = stream.ReadByte ();
        if (keyByte == -1)
          break;
        switch (keyByte) {
          // (1 << 3) | 0, varint. The ulong is truncated to int, keeping the low 32 bits.
          case 8:
{
            instance.LeaderId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
            continue;
}
          // (2 << 3) | 0, varint, with the same truncation as LeaderId.
          case 16:
{
            instance.LgStep = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
            continue;
}
          default:
{
            // Unknown field: ReadKey takes the first byte already read and continues with any
            // further key bytes, then SkipKey moves past the value according to its wire type.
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

    public static LeaderUpgradeLG DeserializeLengthDelimited (global::System.IO.Stream stream, LeaderUpgradeLG instance)
    {
      // The prefix is measured from just after itself. For example, a one-byte prefix of 4 at
      // position 10 leaves Position at 11 and sets the limit to 15.
      long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
      length += stream.Position;
      while (true) {
        // Landing exactly on the limit ends the message. Overshooting means a varint crossed the
        // boundary.
        if (stream.Position >= length) {
          if (stream.Position == length)
            break;
          else
            throw new global::System.InvalidOperationException ("Read past max limit");
        }
        int keyByte = stream.ReadByte ();
        // The stream ended before the declared length was consumed.
        if (keyByte == -1)
          throw new System.IO.EndOfStreamException ();
        switch (keyByte) {
          case 8:
{
            instance.LeaderId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
            continue;
}
          case 16:
{
            instance.LgStep = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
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

    public static LeaderUpgradeLG DeserializeLength (global::System.IO.Stream stream, int length, LeaderUpgradeLG instance)
    {
      // For callers that already know the length; no prefix is read.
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
            instance.LeaderId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
            continue;
}
          case 16:
{
            instance.LgStep = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64 (stream);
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

    public static void Serialize (global::System.IO.Stream stream, LeaderUpgradeLG instance)
    {
      // LeaderId 3 and LgStep 1 encode as 0x08 0x03 0x10 0x01.
      stream.WriteByte (8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64 (stream, (ulong)instance.LeaderId);
      stream.WriteByte (16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64 (stream, (ulong)instance.LgStep);
    }

    public static byte[] SerializeToBytes (LeaderUpgradeLG instance)
    {
      using (var ms = new global::System.IO.MemoryStream ()) {
        Serialize (ms, instance);
        return ms.ToArray ();
      }
    }

    /// <summary>
    /// These are field numbers, not key bytes: 1 maps to key 8 and 2 maps to key 16.
    /// </summary>
    public const int LeaderIdFieldID = 1;

    public const int LgStepFieldID = 2;
  }
}
