/*
 * UserInfos and ServerInfos repeat part of the UserInfo and ServerInfo fields; they are distinct
 * types, so neither converts to the other implicitly.
 */
using System.Collections.Generic;

[System.Serializable]
public class UserInfos
{
	public string username;
	public string password;
	public int auth;
	public string status;
	public string exp_date;
	public string is_trial;
	public string active_cons;
	public string created_at;
	public string max_connections;
	public List<string> allowed_output_formats;
}
[System.Serializable]
public class ServerInfos
{
	public string url;
	public string port;
	public string https_port;
	public string server_protocol;
}
