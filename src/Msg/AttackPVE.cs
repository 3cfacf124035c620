/*
 * Converts AttackPVE records to and from the protocol buffer wire format using the SilentOrbit
 * ProtocolParser helpers. Every Deserialize overload fills an instance through one of three read
 * loops, which differ only in where they stop: at end of stream, at a varint length prefix, or at
 * a byte count the caller supplies. Each loop reads a key byte, matches it against the one-byte
 * keys for fields 1 to 7, and skips any other field. Serialize writes the same keys in field
 * order. Each nested LeaderFightCheckProp element is buffered first so that its length can be
 * written ahead of it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
using sc = global::System.Collections;
using scg = global::System.Collections.Generic;
using scm = global::System.ComponentModel;
using st = global::System.Threading;
using sys = global::System;
using System.Collections.Generic;

namespace Msg {
  
  #region Messages

  /// <summary>
  /// Holds five integer scalars and two repeated fields. The constructor leaves both lists null,
  /// and only the Deserialize methods create them.
  /// </summary>
  [global::System.Serializable]
  public class AttackPVE {
    /// <summary>
    /// These are the field numbers on the wire. A key byte is the number times 8 plus the wire
    /// type, so field 1 as a varint is 8 and field 7 as a length-delimited message is 7*8+2 = 58.
    /// </summary>
    public const int PveIdFieldID = 1;
    public const int StarFieldID = 2;
    public const int ResultFieldID = 3;
    public const int AttackTimeFieldID = 4;
    public const int AssistFriendUIDFieldID = 5;
    public const int IsReachedFieldID = 6;
    public const int LeaderFightCheckPropFieldID = 7;
    /// <summary>
    /// UInt64 PveId
    /// </summary>
    public int PveId { get; set; }

    /// <summary>
    /// UInt64 Star
    /// </summary>
    public int Star { get; set; }

    /// <summary>
    /// Boolean Result
    /// </summary>
    public bool Result { get; set; }

    /// <summary>
    /// UInt64 AttackTime
    /// </summary>
    public int AttackTime { get; set; }

/// <summary>
/// UInt64 AssistFriendUID
/// </summary>
public int AssistFriendUID { get; set; }

  /// <summary>
  /// List<Boolean>(I) IsReached
  /// </summary>
  public List<bool> IsReached { get; set; }

  /// <summary>
  /// List<LeaderFightCheckProp>(I) LeaderFightCheckProp
  /// </summary>
  public List<LeaderFightCheckProp> LeaderFightCheckProp { get; set; }
    /// <summary>
    /// Both lists stay null here, and Serialize handles that by writing nothing for a null list.
    /// </summary>
    public AttackPVE() {}
    
    /// <summary>
    /// Reads until the stream reports its end, so the stream must hold this one message with
    /// nothing after it.
    /// </summary>
    public static AttackPVE Deserialize(global::System.IO.Stream stream) {
      AttackPVE instance = new AttackPVE();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads a varint length prefix first and stops after that many bytes, leaving the stream
    /// positioned at whatever follows.
    /// </summary>
    public static AttackPVE DeserializeLengthDelimited(global::System.IO.Stream stream) {
      AttackPVE instance = new AttackPVE();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// No prefix is read from the stream; the caller passes the length, for example from a frame
    /// header of its own.
    /// </summary>
    public static AttackPVE DeserializeLength(global::System.IO.Stream stream, int length) {
      AttackPVE instance = new AttackPVE();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// Wraps the array in a MemoryStream, so the whole buffer is read as one message.
    /// </summary>
    public static AttackPVE Deserialize(byte[] buffer) {
      AttackPVE instance = new AttackPVE();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Merges into an existing instance: scalars found in the buffer overwrite old values, and list
    /// items are appended to what the lists already hold.
    /// </summary>
    public static AttackPVE Deserialize(byte[] buffer, AttackPVE instance) {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Missing lists are created before the loop so the repeated-field cases can call Add. Lists
    /// that already exist are kept and not cleared.
    /// </summary>
    public static AttackPVE Deserialize(global::System.IO.Stream stream, AttackPVE instance) {
      if(instance.IsReached == null)
        instance.IsReached = new global::System.Collections.Generic.List<bool>();
      if(instance.LeaderFightCheckProp == null)
        instance.LeaderFightCheckProp = new global::System.Collections.Generic.List<LeaderFightCheckProp>();
      while (true)
      {
        // A key for a field number below 16 fits in one byte, which is why the cases can match the
        // raw byte. Longer keys fall to the default case.
        int keyByte = stream.ReadByte();
        // End of stream is the normal exit in this variant, because it has no length to stop at.
        if (keyByte == -1) 
          break;
        switch (keyByte) {
          case 8:
            // ReadUInt64 returns the raw varint and the cast keeps its low 32 bits, so a value
            // written from -1 as 2^64-1 reads back as -1.
            instance.PveId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Star = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.Result = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 32:
            instance.AttackTime = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.AssistFriendUID = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            // Each key 48 adds one bool, so a list of three arrives as three separate key and
            // value pairs.
            instance.IsReached.Add(pb::ProtocolParser.ReadBool(stream));
            continue;
          case 58:
            // Key 58 is field 7 with wire type 2. The nested type's DeserializeLengthDelimited is
            // given the stream at the length prefix that Serialize writes after this key.
            instance.LeaderFightCheckProp.Add(Msg.LeaderFightCheckProp.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // ReadKey decodes the full varint key starting from the byte already read. Field
            // number 0 is never valid in protocol buffers, so it means the stream is misaligned.
            // Any other unknown field is skipped by its wire type and dropped.
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            var field = key.Field;
            if (field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            else
              pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static AttackPVE DeserializeLengthDelimited(global::System.IO.Stream stream, AttackPVE instance) {
      if(instance.IsReached == null)
        instance.IsReached = new global::System.Collections.Generic.List<bool>();
      if(instance.LeaderFightCheckProp == null)
        instance.LeaderFightCheckProp = new global::System.Collections.Generic.List<LeaderFightCheckProp>();
      // The prefix is relative, so the current position is added after it is read to get the
      // absolute end. Example: a prefix of 5 read at position 10 leaves the position at 11, giving
      // a limit of 16. The stream must support Position.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        // Landing exactly on the limit ends the message. Going past it means a value ran across
        // the boundary, and that throws.
        if(stream.Position >= limit)
        {
            if(stream.Position == limit)
                break;
            else
                throw new global::System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // Running out of data before the limit is an error here, unlike in the unbounded loop.
        if (keyByte == -1) 
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte) {
          case 8:
            instance.PveId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Star = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.Result = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 32:
            instance.AttackTime = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.AssistFriendUID = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.IsReached.Add(pb::ProtocolParser.ReadBool(stream));
            continue;
          case 58:
            instance.LeaderFightCheckProp.Add(Msg.LeaderFightCheckProp.DeserializeLengthDelimited(stream));
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            var field = key.Field;
            if (field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            else
              pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static AttackPVE DeserializeLength(global::System.IO.Stream stream, int length, AttackPVE instance) {
      if(instance.IsReached == null)
        instance.IsReached = new global::System.Collections.Generic.List<bool>();
      if(instance.LeaderFightCheckProp == null)
        instance.LeaderFightCheckProp = new global::System.Collections.Generic.List<LeaderFightCheckProp>();
      // The limit counts from the current position, so the caller must place the stream at the
      // message start. A length of 0 returns at once, with only the lists created.
      long limit = stream.Position + length;
      while (true)
      {
        if(stream.Position >= limit)
        {
            if(stream.Position == limit)
                break;
            else
                throw new global::System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if (keyByte == -1) 
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte) {
          case 8:
            instance.PveId = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.Star = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.Result = pb::ProtocolParser.ReadBool(stream);
            continue;
          case 32:
            instance.AttackTime = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 40:
            instance.AssistFriendUID = (int)pb::ProtocolParser.ReadUInt64(stream);
            continue;
          case 48:
            instance.IsReached.Add(pb::ProtocolParser.ReadBool(stream));
            continue;
          case 58:
            instance.LeaderFightCheckProp.Add(Msg.LeaderFightCheckProp.DeserializeLengthDelimited(stream));
            continue;
          default: {
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            var field = key.Field;
            if (field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            else
              pb::ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      return instance;
    }

    public static void Serialize(global::System.IO.Stream stream, AttackPVE instance) {
      // Scalars are written every time, zeros included, each as its key byte followed by a varint.
      // Result goes through WriteBool.
      stream.WriteByte(8);
      // Casting a negative int to ulong sign-extends it, so such values take ten varint bytes.
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PveId);
      stream.WriteByte(16);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Star);
      stream.WriteByte(24);
      pb::ProtocolParser.WriteBool(stream, instance.Result);
      stream.WriteByte(32);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AttackTime);
      stream.WriteByte(40);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AssistFriendUID);
      // Each element gets its own key 48 instead of one packed block, which matches the
      // one-bool-per-key read in case 48.
      if (instance.IsReached != null) {
        foreach (var element in instance.IsReached) {
          stream.WriteByte(48);
          pb::ProtocolParser.WriteBool(stream, element);
        }
      }
      if (instance.LeaderFightCheckProp != null) {
        foreach (var element in instance.LeaderFightCheckProp) {
          stream.WriteByte(58);
          // The element is serialized into a scratch stream first, because its byte length has to
          // be written before its content.
          using (var msElement = new global::System.IO.MemoryStream()) {
            Msg.LeaderFightCheckProp.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            // GetBuffer returns the underlying array, which can be larger than the data, so only
            // length bytes are copied.
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
    }
    
    /// <summary>
    /// ToArray copies just the written bytes, giving an array that Deserialize(byte[]) can read
    /// back.
    /// </summary>
    public static byte[] SerializeToBytes(AttackPVE instance) {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
  }

  #endregion
  
  #region Services
  #endregion
  
}

#endregion Designer generated code
