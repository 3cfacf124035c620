/*
 * Streams each zip entry to disk under the target folder, creating folders as needed, while
 * publishing progress in s_curLength for another thread to poll; the value starts at 0 and ends at
 * the stream's length.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

/// <summary>
/// Unpacks a zip into a folder, keeping its folders. It may run on a thread: s_curLength tells how
/// many bytes of the zip are read so far.
/// </summary>
public static class UnzipDir
{
    public static int s_curLength;

    public static void UnZipDirectory(Stream zipStream, string dir)
    {
        s_curLength = 0;
        Directory.CreateDirectory(dir);
        string root = Path.GetFullPath(dir);
        byte[] buffer = new byte[81920];
        using (ZipInputStream zip = new ZipInputStream(zipStream))
        {
            // Leaves zipStream open when the zip reader is disposed, so the caller keeps owning it
            // and its Length can still be read at the end.
            zip.IsStreamOwner = false;
            ZipEntry entry;
            while ((entry = zip.GetNextEntry()) != null)
            {
                string path = Path.GetFullPath(Path.Combine(root, entry.Name));
                // An entry name that resolves outside the folder, such as "../a.txt", stops the
                // unpack with an IOException; files already written stay on disk.
                if (!path.StartsWith(root))
                {
                    throw new IOException("UnZipDirectory entry outside " + dir + ": " + entry.Name);
                }
                if (entry.IsDirectory)
                {
                    Directory.CreateDirectory(path);
                    continue;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (FileStream file = File.Create(path))
                {
                    int length;
                    while ((length = zip.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        file.Write(buffer, 0, length);
                        s_curLength = (int)zipStream.Position;
                    }
                }
            }
        }
        s_curLength = (int)zipStream.Length;
    }
}
