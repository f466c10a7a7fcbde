/*
 * Per-user favourites and resume entries, saved in FAVDATA.bin through DataHandler; each resume
 * entry pairs a stream id with a float time.
 */
using System.Collections.Generic;

[System.Serializable]
public class FAVDATA
{
	public List<AvailableChannel> FavMovies;
	public List<AvailableChannel_Stream> FavSeries;
	public List<RecentWatchMovies> RecentWatchMovies;
	public List<RecentWatchEpisode> RecentWatchEpisode;
}
[System.Serializable]
public class RecentWatchMovies
{
	public int MovieStreamid;
	public float Movietime;
}
[System.Serializable]
public class RecentWatchEpisode
{
	public int SeriesStreamid;
	public float Seriestime;
}
