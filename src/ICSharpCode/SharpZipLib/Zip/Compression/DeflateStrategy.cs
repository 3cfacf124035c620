/*
 * Three deflate strategies, numbered zero to two, with Default as zero.
 */
namespace ICSharpCode.SharpZipLib.Zip.Compression
{
	public enum DeflateStrategy
	{
		Default = 0,
		Filtered = 1,
		HuffmanOnly = 2,
	}
}
