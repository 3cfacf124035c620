using System.IO;
using ICSharpCode.SharpZipLib.Zip;

public class UnZip
{
    /// <summary>
    /// A zipped reply is a zip archive whose first entry holds the plain reply bytes.
    /// </summary>
    public static byte[] UnzipMessageStream(byte[] data)
    {
        using (ZipInputStream zip = new ZipInputStream(new MemoryStream(data)))
        using (MemoryStream output = new MemoryStream())
        {
            if (zip.GetNextEntry() != null)
            {
                zip.CopyTo(output);
            }
            return output.ToArray();
        }
    }
}
