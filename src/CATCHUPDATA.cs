/*
 * Holds the epg_listings list of archive entries; times come as text and as timestamp strings,
 * while now_playing and has_archive are ints.
 */
using System.Collections.Generic;

[System.Serializable]
public class CATCHUPDATA
{
	public List<Catchup> epg_listings;
}

[System.Serializable]
public class Catchup
{
	public string id;
	public string epg_id;
	public string title;
	public string lang;
	public string start;
	public string end;
	public string description;
	public string channel_id;
	public string start_timestamp;
	public string stop_timestamp;
	public int now_playing;
	public int has_archive;
}
