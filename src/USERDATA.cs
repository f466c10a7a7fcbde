/// <summary>
/// Saved account record combining user details, server details and sort choices, stored per key in
/// USERDATA.bin by DataHandler.
/// </summary>
[System.Serializable]
public class USERDATA
{
	public UserInfo user_info;
	public ServerInfo server_info;
	public SortData SortData;
}
[System.Serializable]
public class ServerInfo
{
	public string url;
	public string port;
	public string https_port;
	public string server_protocol;
	public string rtmp_port;
	public string timezone;
	public int timestamp_now;
	public string time_now;
	public bool process;
}
[System.Serializable]
public class SortData
{
	/// <summary>
	/// Each sort choice is free text; these fields fix no set of values.
	/// </summary>
	public string SortChannelCategory;
	public string SortChannels;
	public string SortMovies;
	public string SortSeries;
	public string SortEpisode;
	public string SortMovieGrid;
	public string SortSeriesgrid;
}
