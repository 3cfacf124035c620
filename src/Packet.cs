/// <summary>
/// One game message: its command id and protobuf body, and for a request the url it is posted to.
/// </summary>
public class Packet
{
    public int Header { get; set; }

    public byte[] ByteBuf { get; set; }

    public string m_url;
}
