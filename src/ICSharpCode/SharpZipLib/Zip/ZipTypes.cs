/*
 * Declares zip enumerations, delegates and interfaces: compression method codes, update modes,
 * storage and data-source contracts, archive test stages and strategies, and Zip64 settings.
 */
using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// These values are the zip compression method numbers, so renumbering them would break header
	/// reading and writing.
	/// </summary>
	public enum CompressionMethod
	{
		Stored = 0,
		Deflated = 8,
		Deflate64 = 9,
		BZip2 = 12,
		WinZipAES = 99,
	}

	/// <summary>
	/// Storage reports its mode through IArchiveStorage.UpdateMode.
	/// </summary>
	public enum FileUpdateMode
	{
		Safe,
		Direct,
	}

	public interface IArchiveStorage
	{
		FileUpdateMode UpdateMode { get; }
		Stream GetTemporaryOutput();
		Stream ConvertTemporaryToFinal();
		Stream MakeTemporaryCopy(Stream stream);
		Stream OpenForDirectUpdate(Stream stream);
		void Dispose();
	}

	public interface IDynamicDataSource
	{
		Stream GetSource(ZipEntry entry, string name);
	}

	public interface IStaticDataSource
	{
		Stream GetSource();
	}

	internal interface ITaggedDataFactory
	{
		ITaggedData Create(short tag, byte[] data, int offset, int count);
	}

	public enum TestOperation
	{
		Initialising,
		EntryHeader,
		EntryData,
		EntryComplete,
		MiscellaneousTests,
		Complete,
	}

	public enum TestStrategy
	{
		FindFirstError,
		FindAllErrors,
	}

	public enum UseZip64
	{
		Off,
		On,
		Dynamic,
	}

	public delegate void ZipTestResultHandler(TestStatus status, string message);
}
