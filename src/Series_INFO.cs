/*
 * Typed shapes for series details: season summaries, series-level info, episodes with their own
 * info block, and per-episode video and audio stream descriptions. SeriesInfo groups episode
 * arrays under string keys, while JsonSeasons holds one flat episode list. An Episode's season
 * number is what Categories compares against a category_id to sort episodes into season entries.
 */
using System.Collections.Generic;

[System.Serializable]
public class Season
{
	public string air_date;
	public int episode_count;
	public int id;
	public string name;
	public string overview;
	public int season_number;
	public string cover;
	public string cover_big;
}
[System.Serializable]
public class EpisodeInfo
{
	public string name;
	public string cover;
	public string plot;
	public string cast;
	public string director;
	public string genre;
	public string releaseDate;
	public string last_modified;
	public string rating;
	public int rating_5based;
	public List<string> backdrop_path;
	public string youtube_trailer;
	public string episode_run_time;
	public string category_id;

}
[System.Serializable]
public class EpisodeVideoDisposition
{
	/// <summary>
	/// The @ escapes the keyword so the field is named default.
	/// </summary>
	public int @default;
	public int dub;
	public int original;
	public int comment;
	public int lyrics;
	public int karaoke;
	public int forced;
	public int hearing_impaired;
	public int visual_impaired;
	public int clean_effects;
	public int attached_pic;
	public int timed_thumbnails;
}
[System.Serializable]
public class EpisodeVideoTags
{
	public string DURATION;
}
[System.Serializable]
public class EpisodeVideo
{
	public int index;
	public string codec_name;
	public string codec_long_name;
	public string profile;
	public string codec_type;
	public string codec_time_base;
	public string codec_tag_string;
	public string codec_tag;
	public int width;
	public int height;
	public int coded_width;
	public int coded_height;
	public int has_b_frames;
	public string sample_aspect_ratio;
	public string display_aspect_ratio;
	public string pix_fmt;
	public int level;
	public string chroma_location;
	public int refs;
	public string quarter_sample;
	public string divx_packed;
	public string r_frame_rate;
	public string avg_frame_rate;
	public string time_base;
	public int start_pts;
	public string start_time;
	public EpisodeVideoDisposition disposition;
	/// <summary>
	/// EpisodeVideo uses the shared Tags type, not EpisodeVideoTags, so its tags carry language and
	/// handler_name rather than DURATION.
	/// </summary>
	public Tags tags;
}
[System.Serializable]
public class EpisodeAudioDisposition
{
	public int @default;
	public int dub;
	public int original;
	public int comment;
	public int lyrics;
	public int karaoke;
	public int forced;
	public int hearing_impaired;
	public int visual_impaired;
	public int clean_effects;
	public int attached_pic;
	public int timed_thumbnails;
}
[System.Serializable]
public class EpisodeAudioTags
{
	public string DURATION;
}
[System.Serializable]
public class EpisodeAudio
{
	public int index;
	public string codec_name;
	public string codec_long_name;
	public string codec_type;
	public string codec_time_base;
	public string codec_tag_string;
	public string codec_tag;
	public string sample_fmt;
	public string sample_rate;
	public int channels;
	public string channel_layout;
	public int bits_per_sample;
	public string r_frame_rate;
	public string avg_frame_rate;
	public string time_base;
	public int start_pts;
	public string start_time;
	public string bit_rate;
	public EpisodeAudioDisposition disposition;
	public EpisodeAudioTags tags;
}

[System.Serializable]
public class Episode
{
	public string id;
	public int episode_num;
	public string title;
	public string container_extension;
	public Infos info;
	public string custom_sid;
	/// <summary>
	/// added is an int here but a string in AvailableChannel and MovieData.
	/// </summary>
	public int added;
	/// <summary>
	/// Matched as text by Categories: season 2 becomes '2' and joins the entry whose category_id is
	/// '2'.
	/// </summary>
	public int season;
	public string direct_source;
}

[System.Serializable]
public class Infos
{
	public string movie_image;
	public string plot;
	public string releasedate;
	/// <summary>
	/// rating is a double here, unlike the string ratings in EpisodeInfo and Info.
	/// </summary>
	public double rating;
	public string name;
	public int duration_secs;
	public string duration;
	public int bitrate;
}

[System.Serializable]
public class SeriesInfo
{
	/// <summary>
	/// Starts as an empty dictionary, so a new SeriesInfo needs no null check; indexing a missing
	/// key still throws KeyNotFoundException.
	/// </summary>
	public Dictionary<string, Episode[]> episodes = new Dictionary<string, Episode[]>();
}

[System.Serializable]
public class JsonSeasons
{
	public List<Episode> episodes;
}
