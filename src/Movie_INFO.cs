/*
 * Typed shape of a movie details response: Movie_INFO holds an Info block with descriptive and
 * technical data and a MovieData block with stream identity. Info nests one Video and one Audio
 * stream description, each with its own disposition and tags objects. The classes only carry
 * values; the field types decide how incoming values land, so integers must fit int and text
 * fields keep numbers such as durations and bit rates as strings.
 */
using System.Collections.Generic;

[System.Serializable]
public class Movie_INFO
{
	public Info info;
	public MovieData movie_data;
}
[System.Serializable]
public class Disposition
{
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
public class Tags
{
	public string language;
	public string handler_name;
}
[System.Serializable]
public class Video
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
	public string color_range;
	public string color_space;
	public string color_transfer;
	public string color_primaries;
	public string chroma_location;
	public int refs;
	public string is_avc;
	public string nal_length_size;
	public string r_frame_rate;
	public string avg_frame_rate;
	public string time_base;
	public int start_pts;
	public string start_time;
	public int duration_ts;
	public string duration;
	public string bit_rate;
	public string bits_per_raw_sample;
	public string nb_frames;
	public Disposition disposition;
	/// <summary>
	/// Video reuses Tags while Audio uses AudioTags; the two tag and disposition pairs have
	/// identical fields, so changing one shape leaves the other unchanged.
	/// </summary>
	public Tags tags;
}
[System.Serializable]
public class AudioDisposition
{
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
public class AudioTags
{
	public string language;
	public string handler_name;
}
[System.Serializable]
public class Audio
{
	public int index;
	public string codec_name;
	public string codec_long_name;
	public string profile;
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
	public int duration_ts;
	public string duration;
	public string bit_rate;
	public string max_bit_rate;
	public string nb_frames;
	public AudioDisposition disposition;
	public AudioTags tags;
}
[System.Serializable]
public class Info
{
	public string director;
	public string plot;
	public string cast;
	public string rating;
	public string releasedate;
	public string movie_image;
	public string genre;
	/// <summary>
	/// Length here is a whole number of seconds, while Video.duration and Audio.duration are
	/// strings that must be parsed before arithmetic.
	/// </summary>
	public int duration_secs;
	public Video video;
	public Audio audio;
	public int bitrate;
	public string kinopoisk_url;
	public string name;
	public string o_name;
	public string cover_big;
	public string actors;
	public string description;
	public string age;
	public string rating_mpaa;
	/// <summary>
	/// rating_kinopoisk is an int while rating is a string, so only the string field can hold a
	/// fractional rating.
	/// </summary>
	public int rating_kinopoisk;
	public int rating_count_kinopoisk;
	public string country;
	public int episode_run_time;
	public string youtube_trailer;
	public List<string> backdrop_path;
	public int tmdb_id;
}
[System.Serializable]
public class MovieData
{
	/// <summary>
	/// stream_id is an int, matching AvailableChannel.stream_id, while category_id is text as in
	/// the category classes.
	/// </summary>
	public int stream_id;
	public string name;
	public string added;
	public string category_id;
	public string container_extension;
	/// <summary>
	/// Typed as object, so any value kind fits; readers must check its runtime type before use.
	/// </summary>
	public object custom_sid;
	public string direct_source;
}
