/*
 * Encode turns one Packet into bytes; Decode may return several Packets.
 */
using System.Collections.Generic;

public interface ICodeFacotry
{
    byte[] Encode(Packet obj);

    List<Packet> Decode(byte[] buf);
}
