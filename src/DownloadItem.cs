using System;

/// <summary>
/// A grid item holding many values, each with a getter overload without arguments and a setter
/// overload taking one argument.
/// </summary>
public sealed class DownloadItem : GALROTIA.Commons.Grid.ISourceGridItem
{
	private long itemId;

	private long byteOffset;

	private string title;

	private string description;

	private string url;

	private string fileName;

	private string filePath;

	private int priority;

	private string category;

	private int rank;

	private string checksum;

	private int status;

	private string language;

	private string author;

	private string version;

	private string notes;

	private int quality;

	private string tags;

	private int sequence;

	private long length;

	/// <summary>
	/// ItemId is set to 0 explicitly. Every other field keeps its default of null or 0 until a
	/// setter is called.
	/// </summary>
	public DownloadItem()
	{
		this.ItemId(0L);
	}

	public long ItemId()
	{
		return itemId;
	}

	public void ItemId(long value)
	{
		this.itemId = value;
	}

	public long ByteOffset()
	{
		return byteOffset;
	}

	public void ByteOffset(long value)
	{
		this.byteOffset = value;
	}

	public string Title()
	{
		return title;
	}

	public void Title(string value)
	{
		this.title = value;
	}

	public string Description()
	{
		return description;
	}

	public void Description(string value)
	{
		this.description = value;
	}

	public string Url()
	{
		return url;
	}

	public void Url(string value)
	{
		this.url = value;
	}

	public string FileName()
	{
		return fileName;
	}

	public void FileName(string value)
	{
		this.fileName = value;
	}

	public string FilePath()
	{
		return filePath;
	}

	public void FilePath(string value)
	{
		this.filePath = value;
	}

	public int Priority()
	{
		return priority;
	}

	public void Priority(int value)
	{
		this.priority = value;
	}

	public string Category()
	{
		return category;
	}

	public void Category(string value)
	{
		this.category = value;
	}

	public int Rank()
	{
		return rank;
	}

	public void Rank(int value)
	{
		this.rank = value;
	}

	public string Checksum()
	{
		return checksum;
	}

	public void Checksum(string value)
	{
		this.checksum = value;
	}

	public int Status()
	{
		return status;
	}

	public void Status(int value)
	{
		this.status = value;
	}

	public string Language()
	{
		return language;
	}

	public void Language(string value)
	{
		this.language = value;
	}

	public string Author()
	{
		return author;
	}

	public void Author(string value)
	{
		this.author = value;
	}

	public string Version()
	{
		return version;
	}

	public void Version(string value)
	{
		this.version = value;
	}

	public string Notes()
	{
		return notes;
	}

	public void Notes(string value)
	{
		this.notes = value;
	}

	public int Quality()
	{
		return quality;
	}

	public void Quality(int value)
	{
		this.quality = value;
	}

	public string Tags()
	{
		return tags;
	}

	public void Tags(string value)
	{
		this.tags = value;
	}

	public int Sequence()
	{
		return sequence;
	}

	public void Sequence(int value)
	{
		this.sequence = value;
	}

	public long Length()
	{
		return length;
	}

	public void Length(long value)
	{
		this.length = value;
	}
}
