/*
 * Carries one row of the series grid, which ItemGridController2.addItem reads. Name fills the
 * first column and is replaced by DefaultName when Id is negative, and Id goes into that cell's
 * Tag. Location, the formatted FileSize and Progress fill the next three columns. MarkState and
 * CompletionState are cast to AppState enums that choose the images in the last two columns.
 */
using System;

public sealed class ListItem : GALROTIA.Commons.Grid.ISourceGridItem
{
	private long id;
	private string name;
	private string location;
	private long fileSize;
	private int progress;
	private int markState;
	private string tooltip;
	private int completionState;

	public ListItem()
	{
	}

	public long Id()
	{
		return this.id;
	}

	public void Id(long value)
	{
		this.id = value;
	}

	public string Name()
	{
		return this.name;
	}

	public void Name(string value)
	{
		this.name = value;
	}

	public string Location()
	{
		return this.location;
	}

	public void Location(string value)
	{
		this.location = value;
	}

	public long FileSize()
	{
		return this.fileSize;
	}

	public void FileSize(long value)
	{
		this.fileSize = value;
	}

	public int Progress()
	{
		return this.progress;
	}

	public void Progress(int value)
	{
		this.progress = value;
	}

	public int MarkState()
	{
		return this.markState;
	}

	public void MarkState(int value)
	{
		this.markState = value;
	}

	public string Tooltip()
	{
		return this.tooltip;
	}

	public void Tooltip(string value)
	{
		this.tooltip = value;
	}

	public int CompletionState()
	{
		return this.completionState;
	}

	public void CompletionState(int value)
	{
		this.completionState = value;
	}
}
