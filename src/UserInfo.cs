/*
 * Account fields for one user, reached through USERDATA.user_info and saved with it, password text
 * included.
 */
using System.Collections.Generic;

[System.Serializable]
public class UserInfo
{
	public string nickName;
	public string username;
	public string password;
	public string message;
	public int auth;
	public string status;
	public string exp_date;
	public string is_trial;
	public string active_cons;
	public string created_at;
	public string max_connections;
	public List<string> allowed_output_formats;
}
