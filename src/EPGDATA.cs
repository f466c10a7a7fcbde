/*
 * Guide data: a list of programme entries with channel, start, stop, title and description text.
 */
using System.Collections.Generic;

[System.Serializable]
public class EPGDATA
{
	public List<programme> epgProgramme;
}

[System.Serializable]
public class programme
{
	public string channel;
	public string start;
	public string stop;
	public string title;
	public string desc;
}
