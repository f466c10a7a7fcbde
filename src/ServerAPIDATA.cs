/*
 * Stores one user's server catalogue: category lists and full channel lists for live, movie and
 * series content, plus seasons and episodes; DataHandler saves these objects keyed by username in
 * USERCHANNELDATA.bin with BinaryFormatter. Categories fills its item lists by filtering a full
 * list down to entries whose category_id matches its own. Every class reachable from ServerAPIDATA
 * must stay [Serializable] for that save to work.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ServerAPIDATA
{
	[HideInInspector]
	public List<Categories> categories_LiveStream;
	[HideInInspector]
	public List<Categories> categories_Movie;
	[HideInInspector]
	public List<Categories> categories_SeriesStream;

	[HideInInspector]
	public List<AvailableChannel> available_channels_LiveStream;
	[HideInInspector]
	public List<AvailableChannel> available_channele_Movie;
	[HideInInspector]
	public List<AvailableChannel_Stream> available_channels_SeriesStream;
	[HideInInspector]
	public List<Categories> categories_Seasons;
	/// <summary>
	/// Flat episode list; Categories.Init(List&lt;Episode&gt;) splits it by season.
	/// </summary>
	[HideInInspector]
	public List<Episode> available_episodes;

}

[System.Serializable]
public class AvailableChannel
{
	public int num;
	public string name;
	public string stream_type;
	public int stream_id;
	public string stream_icon;
	public string epg_channel_id;
	public string added;
	public string category_id;
	public string custom_sid;
	public int tv_archive;
	public string direct_source;
	public string container_extension;
	public bool isFav;
}

[System.Serializable]
public class AvailableChannel_Stream
{
	public int num;
	public string name;
	public string stream_type;
	public int series_id;
	public string cover;
	public string plot;
	public string cast;
	public string director;
	public string genre;
	public string releaseDate;
	public string last_modified;
	public string rating;
	public List<string> backdrop_path;
	public string youtube_trailer;
	public string episode_run_time;
	public string category_id;
}

[System.Serializable]
public class Movie
{
	public string category_id;
	public string category_name;
	public int parent_id;
}

[System.Serializable]
public class Live
{
	public string category_id;
	public string category_name;
	public int parent_id;
}

[System.Serializable]
public class Categories
{
	/// <summary>
	/// Starts as empty lists so an unfilled category reports zero items; each Init overload
	/// replaces one list with a new FindAll result.
	/// </summary>
	public List<AvailableChannel> availableChannel = new List<AvailableChannel>();
	public List<AvailableChannel_Stream> availableChannel_Stream = new List<AvailableChannel_Stream>();
	public List<Episode> availableEpisode = new List<Episode>();
	public string category_id;
	public string category_name;
	public int parent_id;
	/// <summary>
	/// Season entries use this same class, so id, name and season_number sit beside the category
	/// fields.
	/// </summary>
	public int id;
	public string name;
	public int season_number;
	public Categories()
	{

	}
	public Categories(string category_id, string category_name, int parent_id = 0)
	{
		this.category_id = category_id;
		this.category_name = category_name;
		this.parent_id = parent_id;
	}
	public void Init( List<AvailableChannel> channels)
	{
		ChannelbyCatergrioes(channels);
	}
	public void Init(List<AvailableChannel_Stream> channels)
	{
		ChannelbyCatergrioes(channels);
	}
	public void Init(List<Episode> channels)
	{
		ChannelbyCatergrioes(channels);
	}
	private void ChannelbyCatergrioes(List<AvailableChannel> channels)
	{
		// Exact string comparison: category_id '5' keeps only channels with '5', not '05'; a null
		// channel list throws.
		availableChannel = channels.FindAll(x => x.category_id == category_id );
	}
	private void ChannelbyCatergrioes(List<AvailableChannel_Stream> channels)
	{
		availableChannel_Stream = channels.FindAll(x => x.category_id == category_id);
	}
	private void ChannelbyCatergrioes(List<Episode> channels)
	{
		// Seasons reuse Categories: an episode with season 3 is kept when category_id is '3'.
		availableEpisode = channels.FindAll(x => x.season.ToString() == category_id);
	}
}
