/// <summary>
/// Plain record of a file's relative path, MD5 string and URL.
/// </summary>
public class FileMd5Info
{
    public string m_fileRalativePath;
    public string m_md5;
    public string m_url;
}
