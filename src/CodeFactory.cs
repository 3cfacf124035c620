/*
 * Splits a byte stream into packets and builds packets for sending. Each frame is a big-endian int
 * id, then a big-endian int body length, then the body. Decode keeps unused bytes in LastBytes
 * between calls, so Init must run first, and a partial frame waits there until more data arrives.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Security;
using System.Security.Cryptography;

public class CodeFactory : ICodeFacotry
{
  public List<byte> LastBytes;

  public CodeFactory()
  {
     
  }

  public void Init()
  {
    LastBytes = new List<byte>();
  }


  //Decode方法用来解码Packet
  //当数据足够的时候用Packet的Header信息做分包，拼出应用传给Network的Packet
  public List<Packet> Decode(byte[] data)
  {
    //先放在列表里，1。保证连续性；2。方便处理不完整的情况；
    //LastBytes保存上次没处理完和本次流入的数据；
    LastBytes.AddRange(data);

    List<Packet> retPacket = new List<Packet>();
    while (LastBytes.Count >= 8)
    {
      int headLength = 0;

      // Used frames are removed from the front of LastBytes, so offsets 0 and 4 of this copy
      // always hold the next frame's header.
      byte[] copy = LastBytes.ToArray();

      int header = BitConverter.ToInt32(copy, headLength);
      headLength += 4;
      int length = BitConverter.ToInt32(copy, headLength);
      headLength += 4;

      if (BitConverter.IsLittleEndian)
      {
        header = IPAddress.NetworkToHostOrder(header);
        length = IPAddress.NetworkToHostOrder(length);
      }

      // A negative length ends this call and consumes nothing.
      if (length < 0)
      {
        break;
      }

      //Packet有效数据的部分，即byteBuf
      if (copy.Length >= length + 8)
      {
        // Example: with 20 bytes buffered and length 10, 20 >= 18, so one frame is cut out and 2
        // bytes stay for the next call.
        byte[] byteBuf = new byte[length];

        System.Buffer.BlockCopy(copy, headLength, byteBuf, 0, length);

        Packet pk = new Packet();
        pk.Header = header;
        pk.ByteBuf = byteBuf;
        retPacket.Add(pk);

        headLength += length;
        LastBytes.RemoveRange(0, headLength);
          
      }
      else
      {
        break;
      }
    }

    return retPacket;
  }


  public byte[] Encode(Packet obj)
  {    
    int header = obj.Header;

    int realLength = (obj.ByteBuf == null) ? 0 : obj.ByteBuf.Length;
    
    byte[] buf = new byte[realLength + 8];

    if (BitConverter.IsLittleEndian)
    {
      header = IPAddress.HostToNetworkOrder(header);
      realLength = IPAddress.HostToNetworkOrder(realLength);
    }

    byte[] headData = BitConverter.GetBytes(header);
    byte[] ByteBufLength = BitConverter.GetBytes(realLength);

    Buffer.BlockCopy(headData, 0, buf, 0, headData.Length);
    Buffer.BlockCopy(ByteBufLength, 0, buf, 4, ByteBufLength.Length);

    // realLength may already be byte-swapped here, but it is zero only when the body is empty or
    // null.
    if (realLength != 0)
    {
      Buffer.BlockCopy(obj.ByteBuf, 0, buf, 8, obj.ByteBuf.Length);
    }

    return buf;    
  }
}
