/*
 * Defines a message with an integer Type and a byte-array Data, and converts it to and from the
 * protocol buffers wire format via the SilentOrbit ProtocolParser helpers. Every read path funnels
 * into one of three loops: read until end of stream, read a varint length prefix and then that
 * many bytes, or read a caller-given byte count. Each loop matches the known single-byte keys
 * directly and skips unknown fields by their wire type. Serialize writes the same two keys, and
 * SerializeToBytes wraps it in a MemoryStream.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using global::System;
using global::System.Collections.Generic;
namespace Msg
{
  /// <summary>
  /// Fields are only assigned when their key appears, so deserializing into an existing instance
  /// keeps any value the stream leaves out, and a repeated field keeps its last value.
  /// </summary>
  [global::System.Serializable]
  public class CommandBase
  {
    public CommandBase()
    {
    }

    /// <summary>
    /// Field 1 with varint wire type 0 gives the key byte (1 &lt;&lt; 3) | 0 = 8 matched below.
    /// </summary>
    public const int TypeFieldID = 1;
    public int Type
    {
      get;
      set;
    }

    /// <summary>
    /// Field 4 with length-delimited wire type 2 gives the key byte (4 &lt;&lt; 3) | 2 = 34.
    /// </summary>
    public const int DataFieldID = 4;
    public byte[] Data
    {
      get;
      set;
    }

    #region Static serializer methods

    public static CommandBase Deserialize(global::System.IO.Stream stream)
    {
      CommandBase instance = new CommandBase();
      Deserialize(stream, instance);
      return instance;
    }

    public static CommandBase DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      CommandBase instance = new CommandBase();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CommandBase DeserializeLength(global::System.IO.Stream stream, int length)
    {
      CommandBase instance = new CommandBase();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CommandBase Deserialize(byte[] buffer)
    {
      CommandBase instance = new CommandBase();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fills the caller's instance rather than a new one, so its existing values survive unless the
    /// buffer overwrites them.
    /// </summary>
    public static CommandBase Deserialize(byte[] buffer, CommandBase instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static CommandBase Deserialize(global::System.IO.Stream stream, CommandBase instance)
    {

      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
        {
          break;
        }
        // Keys above 127 span several varint bytes and never equal 8 or 34, so they fall to the
        // default branch, where ReadKey completes them from the first byte.
        switch (keyByte)
        {
          case 8:
            // The unchecked cast restores negatives: Type -1 is written as ulong
            // 0xFFFFFFFFFFFFFFFF and reads back as -1.
            instance.Type = (int) pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.Data = pb::ProtocolParser.ReadBytes(stream);
            continue;
          default:
          {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            // A field number of 0 is never valid in protocol buffers, so it is treated as a
            // corrupt stream instead of being skipped.
            if (field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static CommandBase DeserializeLengthDelimited(global::System.IO.Stream stream, CommandBase instance)
    {
      // The prefix counts bytes from the current Position, so a prefix of 5 read when Position is
      // 1 sets the end at 6; the stream must support Position.
      long length = pb::ProtocolParser.ReadUInt32(stream);
      length += stream.Position;
      while (stream.Position < length)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.Type = (int) pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.Data = pb::ProtocolParser.ReadBytes(stream);
            continue;
          default:
          {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      // A field whose encoding runs past the declared end leaves Position beyond it and is
      // rejected here.
      if (stream.Position != length)
        throw new InvalidOperationException("Read past max limit");
      return instance;
    }

    public static CommandBase DeserializeLength(global::System.IO.Stream stream, int length, CommandBase instance)
    {
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.Type = (int) pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 34:
            instance.Data = pb::ProtocolParser.ReadBytes(stream);
            continue;
          default:
          {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field = key.Field;
            if (field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      if (stream.Position != limit)
        throw new InvalidOperationException("Read past max limit");
      return instance;
    }

    public static void Serialize(global::System.IO.Stream stream, CommandBase instance)
    {
      // Type is always written, even when it is 0, unlike Data.
      stream.WriteByte(8);
      pb::ProtocolParser.WriteUInt64(stream, (ulong) instance.Type);
      // A null Data is omitted entirely, while an empty array is still written with length 0.
      if (instance.Data != null)
      {
        stream.WriteByte(34);
        pb::ProtocolParser.WriteBytes(stream, instance.Data);
      }
    }

    public static byte[] SerializeToBytes(CommandBase instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    #endregion
    
  }
  
}

#endregion
