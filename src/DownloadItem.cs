/*
 * Holds one media record's values as private fields, each read and written through a pair of
 * overloaded methods with the same name: the call with no argument returns the field, and the call
 * with one argument replaces it. Nothing is validated or converted. The class implements the empty
 * ISourceGridItem interface, so it can be typed as a grid item.
 */
using System;

/// <summary>
/// ItemGridController2.addItem casts its argument to ListItem, so an instance of this class cannot
/// be added through that controller.
/// </summary>
public sealed class DownloadItem : GALROTIA.Commons.Grid.ISourceGridItem
{
	private long itemId;

	private long seriesId;

	private string filePath;

	private string title;

	private string series;

	/// <summary>
	/// Duration, file date, played-at time and registration stamp are stored as the strings they
	/// were given. Nothing here parses or formats them, so callers decide their format.
	/// </summary>
	private string duration;

	private string description;

	/// <summary>
	/// Status, rating, quality and completion are plain ints with no range check, so any value that
	/// is set comes back unchanged.
	/// </summary>
	private int status;

	private string resolution;

	private int playCount;

	private string fileDate;

	private int rating;

	private string memo;

	private string playedAt;

	private string registStamp;

	private string tagId;

	private int quality;

	private string episode;

	private int completion;

	/// <summary>
	/// Kept in a long, so sizes above int's 2,147,483,647 limit still fit.
	/// </summary>
	private long fileSize;

	/// <summary>
	/// Only the id is set explicitly, to 0. The strings start as null and the other numbers as 0
	/// until their setters run.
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

	public long SeriesId()
	{
		return seriesId;
	}

	public void SeriesId(long value)
	{
		this.seriesId = value;
	}

	public string FilePath()
	{
		return filePath;
	}

	public void FilePath(string value)
	{
		this.filePath = value;
	}

	public string Title()
	{
		return title;
	}

	public void Title(string value)
	{
		this.title = value;
	}

	public string Series()
	{
		return series;
	}

	public void Series(string value)
	{
		this.series = value;
	}

	public string Duration()
	{
		return duration;
	}

	public void Duration(string value)
	{
		this.duration = value;
	}

	public string Description()
	{
		return description;
	}

	public void Description(string value)
	{
		this.description = value;
	}

	public int Status()
	{
		return status;
	}

	public void Status(int value)
	{
		this.status = value;
	}

	public string Resolution()
	{
		return resolution;
	}

	public void Resolution(string value)
	{
		this.resolution = value;
	}

	public int PlayCount()
	{
		return playCount;
	}

	public void PlayCount(int value)
	{
		this.playCount = value;
	}

	public string FileDate()
	{
		return fileDate;
	}

	public void FileDate(string value)
	{
		this.fileDate = value;
	}

	public int Rating()
	{
		return rating;
	}

	public void Rating(int value)
	{
		this.rating = value;
	}

	public string Memo()
	{
		return memo;
	}

	public void Memo(string value)
	{
		this.memo = value;
	}

	public string PlayedAt()
	{
		return playedAt;
	}

	public void PlayedAt(string value)
	{
		this.playedAt = value;
	}

	public string RegistStamp()
	{
		return registStamp;
	}

	public void RegistStamp(string value)
	{
		this.registStamp = value;
	}

	public string TagId()
	{
		return tagId;
	}

	public void TagId(string value)
	{
		this.tagId = value;
	}

	public int Quality()
	{
		return quality;
	}

	public void Quality(int value)
	{
		this.quality = value;
	}

	public string Episode()
	{
		return episode;
	}

	public void Episode(string value)
	{
		this.episode = value;
	}

	public int Completion()
	{
		return completion;
	}

	public void Completion(int value)
	{
		this.completion = value;
	}

	public long FileSize()
	{
		return fileSize;
	}

	public void FileSize(long value)
	{
		this.fileSize = value;
	}
}
