/*
 * Declares the delegate shapes for scan events, failures and progress reports, plus two
 * single-method interfaces, one for renaming paths and one for deciding whether a name matches.
 */
namespace ICSharpCode.SharpZipLib.Core
{
	public delegate void CompletedFileHandler(object sender, ScanEventArgs e);
	public delegate void DirectoryFailureHandler(object sender, ScanFailureEventArgs e);
	public delegate void FileFailureHandler(object sender, ScanFailureEventArgs e);
	public delegate void ProcessDirectoryHandler(object sender, DirectoryEventArgs e);
	public delegate void ProcessFileHandler(object sender, ScanEventArgs e);
	public delegate void ProgressHandler(object sender, ProgressEventArgs e);

	public interface INameTransform
	{
		/// <summary>
		/// Separate methods let an implementation rename files and directories by different rules.
		/// </summary>
		string TransformFile(string name);
		string TransformDirectory(string name);
	}

	public interface IScanFilter
	{
		bool IsMatch(string name);
	}
}
