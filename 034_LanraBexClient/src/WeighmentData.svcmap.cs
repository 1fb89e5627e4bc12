/*
 * Holds one weighment record as four plain get/set properties, with no validation or conversion
 * between them.
 */
using System;

namespace LanraBex.Client
{
/// <summary>
/// WeighmentData.
/// </summary>
public class WeighmentData
{
    private string scaleSN;
	private string groupId;
	private string reading;
    /// <summary>
    /// Stays DateTime.MinValue until set, because DateTime is a value type and cannot be null.
    /// </summary>
    private DateTime readingDate;

    public string ScaleSN
	{
		get{ return this.scaleSN;}
		set{ this.scaleSN=value;}
	}

	public string GroupId
	{
		get{ return this.groupId;}
		set{ this.groupId=value;}
	}

	public string Reading
	{
		get{ return this.reading;}
		set{ this.reading=value;}
	}

	public DateTime ReadingDate
	{
		get{ return this.readingDate;}
		set{ this.readingDate=value;}
	}

}
}
