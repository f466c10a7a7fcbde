/*
 * Talks to the media server over HTTP. It logs a user in, downloads the live, movie and series
 * lists with their categories, fetches details for one movie or for one series' episodes, and
 * pulls the XML programme guide and a catch-up table, storing results through DataHandler and
 * GameController. Every network call is a coroutine, and a body that is not bracket-delimited JSON
 * text is treated as gzip and inflated by Decompress before parsing. ChannelAPI fetches the three
 * stream lists before the three category lists, because each category is initialised from a stream
 * list already placed on GameController.Instance.CurrentUserChannels. Saved records are keyed by
 * username joined to server url, and the ChannelAutoUpdate preference holds the last refresh time
 * that InstallEPG compares against.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.IO.Compression;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Other components reach this MonoBehaviour to start network work. It needs a Language component
/// on the same GameObject, and a SeriesInformation component for episode parsing, because both are
/// read with GetComponent.
/// </summary>
public class APIhandler : MonoBehaviour
{
    /// <summary>
    /// Server root that Login and ChannelAPI build their URLs from; both overwrite it with the link
    /// they are given, so the Inspector value only matters until the first of those calls.
    /// </summary>
    [SerializeField, Header("URL"), TextArea] private string BaseURL;

    [SerializeField] private string NETWORKURL;

    /// <summary>
    /// URL fragments placed between the server root and the query. loginApi and channelApi sit
    /// right after "/" and directly before "username=", while the category and stream fragments are
    /// appended after the password, so each fragment has to carry its own separators.
    /// </summary>
    [SerializeField] public string loginApi;
    [SerializeField] private string channelApi;
    [SerializeField] private string live_categories;
    [SerializeField] private string movie_categories;
    [SerializeField] private string series_categories;
    [SerializeField] private string live_StreamAPI;
    [SerializeField] private string movie_StreamAPI;
    [SerializeField] private string series_StreamAPI;
    [SerializeField] private string Movie_InfoAPI;
    [SerializeField] private string Series_EpisodeAPI;
    [SerializeField] private string EPG_Api;

    /// <summary>
    /// Response of the most recent login; CreateClientUrl reads its server_info, so
    /// Processjson_login must have set it first.
    /// </summary>
    public USERDATA logininfo;

    // Start is called before the first frame update
    void Start()
    {
    }

    /// <summary>
    /// Entry point for the login form; the request runs as a coroutine so the frame is not blocked
    /// while waiting.
    /// </summary>
    public void Login_Method(string userName, string userpassword, String link, string nickName)
    {
        StartCoroutine(Login(userName, userpassword, link, nickName));
    }

    /// <summary>
    /// Sends the credentials as query parameters and hands a successful body to Processjson_login;
    /// a transport error is shown and logged, and nothing is stored.
    /// </summary>
    IEnumerator Login(string userName, string userPassword, string link, string nickName)
    {
        // The given link replaces the server root for this request.
        BaseURL = link;

        {
            // Uri.EscapeDataString keeps characters such as & or = in a name or password from
            // splitting the query. With loginApi "player_api.php?" and user "a b", the query reads
            // "player_api.php?username=a%20b&password=...".
            string url = BaseURL + "/" + loginApi + "username=" + Uri.EscapeDataString(userName) + "&password=" + Uri.EscapeDataString(userPassword);

            using (WWW www = new WWW(url))
            {
                yield return www;

                // WWW reports failure through a non-empty error string rather than an exception,
                // so success is tested that way.
                if (string.IsNullOrEmpty(www.error))
                {
                    Processjson_login(www.text, nickName);
                }
                else
                {
                    ErrorManager.Instance.showError(www.error);
                    Debug.Log(www.error);
                }
            }

        }
    }

    /// <summary>
    /// Validates the login response, records the account in the saved user map, handles the
    /// remember-me preferences and finally calls GameController.Call_LoginSuccessful. Any failed
    /// check shows a message and returns before anything is saved.
    /// </summary>
    private void Processjson_login(string jsonString, string nickName)
    {
        logininfo = JsonUtility.FromJson<USERDATA>(jsonString);

        // The checks run in a fixed order: auth 0 first, then the literal status "Expired", then
        // any status other than "Active", which shows the server's own message. Only an
        // authenticated, Active account gets past them.
        if (logininfo.user_info.auth == 0)
        {
            ErrorManager.Instance.showError(GameController.Instance.LoginInvalidUserPass);

            return;
        }
        if (logininfo.user_info.status == "Expired")
        {
            ErrorManager.Instance.showError(GameController.Instance.LoginAccountStatusExpired);
            return;
        }
        if (logininfo.user_info.status != "Active")
        {
            ErrorManager.Instance.showError(logininfo.user_info.message);
            return;
        }

        // An empty or null nickname falls back to a fixed placeholder, so the entry always has
        // one.
        if (!string.IsNullOrEmpty(nickName))
        {
            logininfo.user_info.nickName = nickName;
        }
        else
        {
            logininfo.user_info.nickName = "Any Name";
        }

        //save data in data handler file
        Dictionary<string, USERDATA> UserData = DataHandler.GetUsersdata();

        // User records are keyed by username joined directly to server url, with no separator:
        // user "u1" on url "host" gives key "u1host". The same key is used below for channel,
        // favourite and EPG storage. A first login stores the whole response with every sort mode
        // set to "Default" and resets the language and stream-format preferences.
        if (!UserData.ContainsKey(logininfo.user_info.username + logininfo.server_info.url))
        {
            UserData.Add(logininfo.user_info.username + logininfo.server_info.url, logininfo);

            logininfo.SortData.SortChannelCategory = "Default";
            logininfo.SortData.SortChannels = "Default";
            logininfo.SortData.SortMovies = "Default";
            logininfo.SortData.SortSeries = "Default";
            logininfo.SortData.SortEpisode = "Default";

            PlayerPrefs.SetInt("PlayerLanguage", 0);
            PlayerPrefs.SetString("PlayerSteamFormat", null);
        }
        else
        {
            //for updating map
            UserData[logininfo.user_info.username + logininfo.server_info.url].user_info.exp_date = logininfo.user_info.exp_date;
        }

        // The map is written back in both cases. For an account already stored, only exp_date is
        // refreshed, so the saved nickname, password and sort settings stay the ones from the
        // first login.
        DataHandler.SaveUsersdata(UserData);

        // Non-client builds only confirm that the account was added and mark the login as done.
        // Client builds store or clear remembered credentials according to the checkbox and then
        // go on to load channels.
        if (!GameController.Instance.blnClientApp)
        {
            ErrorManager.Instance.showError(GameController.Instance.LoginUserAdded);
            PlayerPrefs.SetInt("PlayerLoginOnce", 1);
        }
        else
        {
            // With the toggle on, the username, password and selected portal index are kept in
            // PlayerPrefs for the next start; with it off they are cleared and the portal index is
            // reset to 0.
            if (GameController.Instance.UIControllerInstance.toggleCheckbox.GetComponent<Toggle>().isOn)
            {
                PlayerPrefs.SetInt("PlayerLoginOnce", 1);
                PlayerPrefs.SetString("Userid", logininfo.user_info.username);
                PlayerPrefs.SetString("Password", logininfo.user_info.password);
                PlayerPrefs.SetInt("Portal", GameController.Instance.UIControllerInstance.multiDnsDropdown.value);
            }
            else
            {
                PlayerPrefs.SetInt("PlayerLoginOnce", 0);
                PlayerPrefs.SetString("Userid", null);
                PlayerPrefs.SetString("Password", null);
                PlayerPrefs.SetInt("Portal", 0);
            }
            // Channels are requested with the user-map key and a server root built from this
            // response's protocol, url and port, not from BaseURL.
            GameController.Instance.GetChannels(logininfo.user_info.username + logininfo.server_info.url, CreateClientUrl(), false);
        }

        // On first run, seeds the last-refresh time one day in the past. InstallEPG then sees a
        // difference of 1 whole day, which is not below 1, and asks for an update.
        if (!PlayerPrefs.HasKey("ChannelAutoUpdate"))
        {
            PlayerPrefs.SetString("ChannelAutoUpdate", (DateTime.Now.AddDays(-1)).ToString());
        }

        GameController.Instance.Call_LoginSuccessful();
    }

    /// <summary>
    /// Starts the six-request catalogue download. The catch covers exceptions raised while the
    /// coroutine is being started and restores the loader and its text.
    /// </summary>
    public void GetUserChannels(string userName, string userPassword, String baseUrl)
    {
        try
        {
            StartCoroutine(ChannelAPI(userName, userPassword, baseUrl));
        }
        catch (Exception e)
        {
            ErrorManager.Instance.showError(e.Message);
            Loader.Instance.Loaderdeactivation();
            GetComponent<Language>().LoaderText.text = GameController.Instance.LoaderOldText;
        }
    }

    /// <summary>
    /// Inflates a gzip byte array by reading chunks into a fixed buffer and appending them to a
    /// MemoryStream. Each read returns at most 4096 bytes and the loop ends only on a read of 0, so
    /// short reads in the middle of the stream do no harm; a 10000-byte result might come as 4096,
    /// 4096 and 1808 bytes and then 0.
    /// </summary>
    private static byte[] Decompress(byte[] gzip)
    {
        // Create a GZIP stream with decompression mode.
        // ... Then create a buffer and write into while reading from the GZIP stream.
        using (GZipStream stream = new GZipStream(new MemoryStream(gzip), CompressionMode.Decompress))
        {
            const int size = 4096;
            byte[] buffer = new byte[size];
            using (MemoryStream memory = new MemoryStream())
            {
                int count = 0;
                do
                {
                    count = stream.Read(buffer, 0, size);
                    if (count > 0)
                    {
                        memory.Write(buffer, 0, count);
                    }
                }
                while (count > 0);
                return memory.ToArray();
            }
        }
    }

    /// <summary>
    /// Downloads the live, movie and series streams, then the live, movie and series categories,
    /// one request at a time. Each body goes to its own Processjson_ServerAPI coroutine, tagged
    /// with its data type. The streams come first because each category's Init reads the stream
    /// list already stored on CurrentUserChannels.
    /// </summary>
    IEnumerator ChannelAPI(string userName, string userPassword, String baseUrl)
    {
        // IsUpdationCompleted stays false until the Series_Cat processing has finished saving. The
        // current loader text is kept in LoaderOldText so every exit path can restore it.
        GameController.Instance.IsUpdationCompleted = false;
        GameController.Instance.LoaderOldText = GetComponent<Language>().LoaderText.text;
        GetComponent<Language>().LoaderText.text = GameController.Instance.OldLoader;
        BaseURL = baseUrl;

        // All six URLs share the credential prefix and differ only in the fragment appended after
        // the password.
        string url_live_categories = BaseURL + "/" + channelApi + "username=" + Uri.EscapeDataString(userName) + "&password=" + Uri.EscapeDataString(userPassword) + live_categories;
        string url_movie_categories = BaseURL + "/" + channelApi + "username=" + Uri.EscapeDataString(userName) + "&password=" + Uri.EscapeDataString(userPassword) + movie_categories;
        string url_series_categories = BaseURL + "/" + channelApi + "username=" + Uri.EscapeDataString(userName) + "&password=" + Uri.EscapeDataString(userPassword) + series_categories;
        string url_live_Stream = BaseURL + "/" + channelApi + "username=" + Uri.EscapeDataString(userName) + "&password=" + Uri.EscapeDataString(userPassword) + live_StreamAPI;
        string url_movie_Stream = BaseURL + "/" + channelApi + "username=" + Uri.EscapeDataString(userName) + "&password=" + Uri.EscapeDataString(userPassword) + movie_StreamAPI;
        string url_series_Stream = BaseURL + "/" + channelApi + "username=" + Uri.EscapeDataString(userName) + "&password=" + Uri.EscapeDataString(userPassword) + series_StreamAPI;

        using (UnityWebRequest www = UnityWebRequest.Get(url_live_Stream))
        {
            yield return www.SendWebRequest();

            // On a network or HTTP failure, the refresh time is set a day back so the next
            // InstallEPG asks for an update again. StopAllCoroutines then stops every coroutine on
            // this component, including this chain and any processing already started.
            if (www.isNetworkError || www.isHttpError)
            {
                ErrorManager.Instance.showError(www.error);
                Debug.Log(www.error);
                Loader.Instance.Loaderdeactivation();
                GetComponent<Language>().LoaderText.text = GameController.Instance.LoaderOldText;

                PlayerPrefs.SetString("ChannelAutoUpdate", (DateTime.Now.AddDays(-1)).ToString());

                StopAllCoroutines();
            }
            else
            {
                // Text that starts and ends with matching braces or brackets is parsed as JSON
                // directly; anything else is taken as a gzip body. && binds tighter than ||, so
                // either matching pair alone passes.
                if (www.downloadHandler.text.StartsWith("{") && www.downloadHandler.text.EndsWith("}") || www.downloadHandler.text.StartsWith("[") && www.downloadHandler.text.EndsWith("]"))
                {
                    // StartCoroutine runs the processor at once up to its first yield. For stream
                    // lists it reaches yield break before any yield, so the list is in place
                    // before the next request is sent.
                    StartCoroutine(Processjson_ServerAPI(www.downloadHandler.text, "Live_Stream"));
                }
                else
                {
                    byte[] stream = Decompress(www.downloadHandler.data);
                    // The inflated bytes are decoded as UTF-8 before being parsed as JSON.
                    string data = System.Text.Encoding.UTF8.GetString(stream);

                    StartCoroutine(Processjson_ServerAPI(data, "Live_Stream"));
                }

            }
        }
        // The movie and series stream requests repeat the live handling with their own tags.
        using (UnityWebRequest www = UnityWebRequest.Get(url_movie_Stream))
        {
            yield return www.SendWebRequest();

            if (www.isNetworkError || www.isHttpError)
            {
                ErrorManager.Instance.showError(www.error);
                Debug.Log(www.error);
                Loader.Instance.Loaderdeactivation();
                GetComponent<Language>().LoaderText.text = GameController.Instance.LoaderOldText;

                PlayerPrefs.SetString("ChannelAutoUpdate", (DateTime.Now.AddDays(-1)).ToString());

                StopAllCoroutines();
            }
            else
            {
                if (www.downloadHandler.text.StartsWith("{") && www.downloadHandler.text.EndsWith("}") || www.downloadHandler.text.StartsWith("[") && www.downloadHandler.text.EndsWith("]"))
                {
                    StartCoroutine(Processjson_ServerAPI(www.downloadHandler.text, "Movie_Stream"));
                }
                else
                {
                    byte[] stream = Decompress(www.downloadHandler.data);
                    string data = System.Text.Encoding.UTF8.GetString(stream);

                    StartCoroutine(Processjson_ServerAPI(data, "Movie_Stream"));
                }
            }
        }
        using (UnityWebRequest www = UnityWebRequest.Get(url_series_Stream))
        {
            yield return www.SendWebRequest();

            if (www.isNetworkError || www.isHttpError)
            {
                ErrorManager.Instance.showError(www.error);
                Debug.Log(www.error);
                Loader.Instance.Loaderdeactivation();
                GetComponent<Language>().LoaderText.text = GameController.Instance.LoaderOldText;

                PlayerPrefs.SetString("ChannelAutoUpdate", (DateTime.Now.AddDays(-1)).ToString());

                StopAllCoroutines();
            }
            else
            {
                if (www.downloadHandler.text.StartsWith("{") && www.downloadHandler.text.EndsWith("}") || www.downloadHandler.text.StartsWith("[") && www.downloadHandler.text.EndsWith("]"))
                {
                    StartCoroutine(Processjson_ServerAPI(www.downloadHandler.text, "Series_Stream"));
                }
                else
                {
                    byte[] stream = Decompress(www.downloadHandler.data);
                    string data = System.Text.Encoding.UTF8.GetString(stream);

                    StartCoroutine(Processjson_ServerAPI(data, "Series_Stream"));
                }
            }
        }
        // The Live_Cat processor yields once per category, so it can still be running while the
        // next two requests go out.
        using (UnityWebRequest www = UnityWebRequest.Get(url_live_categories))
        {
            yield return www.SendWebRequest();

            if (www.isNetworkError || www.isHttpError)
            {
                ErrorManager.Instance.showError(www.error);
                Debug.Log(www.error);
                Loader.Instance.Loaderdeactivation();
                GetComponent<Language>().LoaderText.text = GameController.Instance.LoaderOldText;

                PlayerPrefs.SetString("ChannelAutoUpdate", (DateTime.Now.AddDays(-1)).ToString());

                StopAllCoroutines();
            }
            else
            {
                if (www.downloadHandler.text.StartsWith("{") && www.downloadHandler.text.EndsWith("}") || www.downloadHandler.text.StartsWith("[") && www.downloadHandler.text.EndsWith("]"))
                {
                    StartCoroutine(Processjson_ServerAPI(www.downloadHandler.text, "Live_Cat"));
                }
                else
                {
                    byte[] stream = Decompress(www.downloadHandler.data);
                    string data = System.Text.Encoding.UTF8.GetString(stream);

                    StartCoroutine(Processjson_ServerAPI(data, "Live_Cat"));
                }
            }
        }
        using (UnityWebRequest www = UnityWebRequest.Get(url_movie_categories))
        {
            yield return www.SendWebRequest();

            if (www.isNetworkError || www.isHttpError)
            {
                ErrorManager.Instance.showError(www.error);
                Debug.Log(www.error);
                Loader.Instance.Loaderdeactivation();
                GetComponent<Language>().LoaderText.text = GameController.Instance.LoaderOldText;

                PlayerPrefs.SetString("ChannelAutoUpdate", (DateTime.Now.AddDays(-1)).ToString());

                StopAllCoroutines();
            }
            else
            {
                if (www.downloadHandler.text.StartsWith("{") && www.downloadHandler.text.EndsWith("}") || www.downloadHandler.text.StartsWith("[") && www.downloadHandler.text.EndsWith("]"))
                {
                    StartCoroutine(Processjson_ServerAPI(www.downloadHandler.text, "Movie_Cat"));
                }
                else
                {
                    byte[] stream = Decompress(www.downloadHandler.data);
                    string data = System.Text.Encoding.UTF8.GetString(stream);

                    StartCoroutine(Processjson_ServerAPI(data, "Movie_Cat"));
                }
            }
        }
        // This is the last response. Its processor is the only branch that goes on to save the
        // catalogue.
        using (UnityWebRequest www = UnityWebRequest.Get(url_series_categories))
        {
            yield return www.SendWebRequest();

            if (www.isNetworkError || www.isHttpError)
            {
                ErrorManager.Instance.showError(www.error);
                Debug.Log(www.error);
                Loader.Instance.Loaderdeactivation();
                GetComponent<Language>().LoaderText.text = GameController.Instance.LoaderOldText;

                PlayerPrefs.SetString("ChannelAutoUpdate", (DateTime.Now.AddDays(-1)).ToString());

                StopAllCoroutines();
            }
            else
            {
                if (www.downloadHandler.text.StartsWith("{") && www.downloadHandler.text.EndsWith("}") || www.downloadHandler.text.StartsWith("[") && www.downloadHandler.text.EndsWith("]"))
                {
                    StartCoroutine(Processjson_ServerAPI(www.downloadHandler.text, "Series_Cat"));
                }
                else
                {
                    byte[] stream = Decompress(www.downloadHandler.data);
                    string data = System.Text.Encoding.UTF8.GetString(stream);

                    StartCoroutine(Processjson_ServerAPI(data, "Series_Cat"));
                }
            }
        }

    }

    /// <summary>
    /// Parses one response into CurrentUserChannels according to type. The stream types, Live_Cat
    /// and Movie_Cat all end in yield break. Only Series_Cat continues past the branches to the
    /// wait, persistence, favourite pruning and the final success message, so that part runs once
    /// per refresh.
    /// </summary>
    IEnumerator Processjson_ServerAPI(string jsonString, string type)
    {
        if (type == "Live_Stream")
        {
            // LitJson maps each array element onto AvailableChannel by field name; the new list
            // replaces the previous one instead of being merged with it.
            GameController.Instance.CurrentUserChannels.available_channels_LiveStream = JsonMapper.ToObject<List<AvailableChannel>>(jsonString);
            yield break;
        }
        else if (type == "Movie_Stream")
        {
            GameController.Instance.CurrentUserChannels.available_channele_Movie = JsonMapper.ToObject<List<AvailableChannel>>(jsonString);
            yield break;
        }
        else if (type == "Series_Stream")
        {
            // Both lists are emptied before rebuilding. If Default_availableSeries still holds the
            // list assigned at the end of this branch, it is the same object, so both clears act
            // on it.
            GameController.Instance.CurrentUserChannels.available_channels_SeriesStream.Clear();
            GameController.Instance.Default_availableSeries.Clear();

            // Series are built field by field from the untyped JsonData tree, so the null case of
            // each field is set explicitly.
            JsonData jsonvale = JsonMapper.ToObject(jsonString);
            for (int i = 0; i < jsonvale.Count; i++)
            {
                AvailableChannel_Stream Series = new AvailableChannel_Stream();
                Series.num = (int)jsonvale[i]["num"];
                // A field whose value is JSON null reads back as null from the indexer, and these
                // checks turn it into a null string or a 0 id.
                if (jsonvale[i]["name"] != null)
                {
                    Series.name = jsonvale[i]["name"].ToString();
                }
                else
                {
                    Series.name = null;
                }
                // stream_type is never taken from the response for series.
                Series.stream_type = null;
                if (jsonvale[i]["series_id"] != null)
                {
                    Series.series_id = (int)jsonvale[i]["series_id"];
                }
                else
                {
                    Series.series_id = 0;
                }
                if (jsonvale[i]["cover"] != null)
                {
                    Series.cover = jsonvale[i]["cover"].ToString();
                }
                else
                {
                    Series.cover = null;
                }
                if (jsonvale[i]["plot"] != null)
                {
                    Series.plot = jsonvale[i]["plot"].ToString();
                }
                else
                {
                    Series.plot = null;
                }
                if (jsonvale[i]["cast"] != null)
                {
                    Series.cast = jsonvale[i]["cast"].ToString();
                }
                else
                {
                    Series.cast = null;
                }
                if (jsonvale[i]["director"] != null)
                {
                    Series.director = jsonvale[i]["director"].ToString();
                }
                else
                {
                    Series.director = null;
                }
                if (jsonvale[i]["genre"] != null)
                {
                    Series.genre = jsonvale[i]["genre"].ToString();
                }
                else
                {
                    Series.genre = null;
                }
                if (jsonvale[i]["releaseDate"] != null)
                {
                    Series.releaseDate = jsonvale[i]["releaseDate"].ToString();
                }
                else
                {
                    Series.releaseDate = null;
                }
                if (jsonvale[i]["last_modified"] != null)
                {
                    Series.last_modified = jsonvale[i]["last_modified"].ToString();
                }
                else
                {
                    Series.last_modified = null;
                }
                if (jsonvale[i]["rating"] != null)
                {
                    Series.rating = jsonvale[i]["rating"].ToString();
                }
                else
                {
                    Series.rating = null;
                }

                // This test looks at the whole response text, not the current item. If any series
                // has backdrop_path, every series gets a list, which stays empty when its own
                // value is missing, not an array, or an empty array. Only the first image path is
                // kept.
                if (jsonString.Contains("backdrop_path"))
                {
                    Series.backdrop_path = new List<string>();
                    if (jsonvale[i]["backdrop_path"] != null)
                    {
                        if (jsonvale[i]["backdrop_path"].IsArray)
                        {
                            if (jsonvale[i]["backdrop_path"].Count > 0)
                                Series.backdrop_path.Add(jsonvale[i]["backdrop_path"][0].ToString());
                        }
                         
                    }
                }
                else
                {
                    Series.backdrop_path = null;
                }

                // Same whole-response test as for backdrop_path. When the key appears nowhere, the
                // item's field is set to null without indexing the item; the same holds for
                // episode_run_time and category_id below.
                if (jsonString.Contains("youtube_trailer"))
                {
                    if (jsonvale[i]["youtube_trailer"] != null)
                    {
                        Series.youtube_trailer = jsonvale[i]["youtube_trailer"].ToString();
                    }
                    else
                    {
                        Series.youtube_trailer = null;
                    }
                }
                else {
                    Series.youtube_trailer = null;
                }

                if (jsonString.Contains("episode_run_time"))
                {
                    if (jsonvale[i]["episode_run_time"] != null)
                    {
                        Series.episode_run_time = jsonvale[i]["episode_run_time"].ToString();
                    }
                    else
                    {
                        Series.episode_run_time = null;
                    }
                }
                else {
                    Series.episode_run_time = null; 
                }

                if (jsonString.Contains("category_id"))
                {
                    if (jsonvale[i]["category_id"] != null)
                    {
                        Series.category_id = jsonvale[i]["category_id"].ToString();
                    }
                    else
                    {
                        Series.category_id = null;

                    }
                }
                else {
                    Series.category_id = null; 
                }

                // Series are appended in response order, so list positions follow the server's
                // order.
                GameController.Instance.CurrentUserChannels.available_channels_SeriesStream.Add(Series);
            }
            // Default_availableSeries receives the same list object, not a copy, so later changes
            // to either one show through both.
            GameController.Instance.Default_availableSeries = GameController.Instance.CurrentUserChannels.available_channels_SeriesStream;
            yield break;
        }
        else if (type == "Live_Cat")
        {
            GameController.Instance.CurrentUserChannels.categories_LiveStream = JsonMapper.ToObject<List<Categories>>(jsonString);
            // A FAVOURITES entry goes to index 0 and an UNCATEGORIES entry with a null id goes to
            // the end. The favourite pass below fills index 0 for movies and series, so that slot
            // has to stay first.
            GameController.Instance.CurrentUserChannels.categories_LiveStream.Insert(0, new Categories("FAV", "FAVOURITES",0));

            GameController.Instance.CurrentUserChannels.categories_LiveStream.Add(new Categories(null, "UNCATEGORIES", 0));

            // Every category, including the two added ones, is initialised with the full live
            // stream list, and the coroutine yields once per category to spread the work over
            // frames.
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_LiveStream.Count; i++)
            {
                if (i < GameController.Instance.CurrentUserChannels.categories_LiveStream.Count - 1)
                {
                    GameController.Instance.CurrentUserChannels.categories_LiveStream[i].Init(GameController.Instance.CurrentUserChannels.available_channels_LiveStream);
                }
                else
                {
                    GameController.Instance.CurrentUserChannels.categories_LiveStream[i].Init(GameController.Instance.CurrentUserChannels.available_channels_LiveStream);
                }
                yield return true;
            }
            // Default_categories_LiveStream receives the same list object as the current live
            // categories.
            GameController.Instance.Default_categories_LiveStream = GameController.Instance.CurrentUserChannels.categories_LiveStream;
            yield break;
        }
        else if (type == "Movie_Cat")
        {
            // Movie categories get the same FAVOURITES and UNCATEGORIES entries and are
            // initialised with available_channele_Movie.
            GameController.Instance.CurrentUserChannels.categories_Movie = JsonMapper.ToObject<List<Categories>>(jsonString);
            GameController.Instance.CurrentUserChannels.categories_Movie.Insert(0, new Categories("FAV", "FAVOURITES",0));

            GameController.Instance.CurrentUserChannels.categories_Movie.Add(new Categories(null, "UNCATEGORIES", 0));

            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_Movie.Count; i++)
            {
                if (i < GameController.Instance.CurrentUserChannels.categories_Movie.Count - 1)
                {
                    GameController.Instance.CurrentUserChannels.categories_Movie[i].Init(GameController.Instance.CurrentUserChannels.available_channele_Movie);
                }
                else
                {
                    GameController.Instance.CurrentUserChannels.categories_Movie[i].Init(GameController.Instance.CurrentUserChannels.available_channele_Movie);
                }
                GameController.Instance.CurrentUserChannels.categories_Movie[i].Init(GameController.Instance.CurrentUserChannels.available_channele_Movie);
                yield return true;
            }
            yield break;
        }
        else if (type == "Series_Cat")
        {
            // Series categories follow the same pattern with the series list built above. Because
            // this branch has no yield break, its coroutine carries on into the saving steps
            // below.
            GameController.Instance.CurrentUserChannels.categories_SeriesStream = JsonMapper.ToObject<List<Categories>>(jsonString);
            GameController.Instance.CurrentUserChannels.categories_SeriesStream.Insert(0, new Categories("FAV", "FAVOURITES",0));

            GameController.Instance.CurrentUserChannels.categories_SeriesStream.Add(new Categories(null, "UNCATEGORIES", 0));

            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_SeriesStream.Count; i++)
            {
                if (i < GameController.Instance.CurrentUserChannels.categories_SeriesStream.Count - 1)
                {
                    GameController.Instance.CurrentUserChannels.categories_SeriesStream[i].Init(GameController.Instance.CurrentUserChannels.available_channels_SeriesStream);
                }
                else
                {
                    GameController.Instance.CurrentUserChannels.categories_SeriesStream[i].Init(GameController.Instance.CurrentUserChannels.available_channels_SeriesStream);
                }
                GameController.Instance.CurrentUserChannels.categories_SeriesStream[i].Init(GameController.Instance.CurrentUserChannels.available_channels_SeriesStream);


                yield return true;
            }

        }

        // The Live_Cat and Movie_Cat coroutines, which advance one category per frame, keep
        // running during this five-second wait, before the catalogue is written.
        yield return new WaitForSeconds(5f);

        // The whole current catalogue is stored under the user key, replacing an older entry or
        // adding a new one.
        Dictionary<string, ServerAPIDATA> ChannelInfo = DataHandler.GetChannelInfo();
        if (ChannelInfo.ContainsKey(GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url))
        {
            ChannelInfo[GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url] = GameController.Instance.CurrentUserChannels;
        }
        else
        {
            ChannelInfo.Add(GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url, GameController.Instance.CurrentUserChannels);
        }

        // Saved favourite movies whose stream_id is still in the new movie list are added to the
        // FAVOURITES category at index 0, and those that vanished are removed. The i-- makes the
        // loop check the item that shifted into the freed slot: with [A, B, C] and B gone, B is
        // removed at i = 1, i drops to 0, and the next pass checks C at 1.
        for (int i = 0; i < GameController.Instance.CurrentFavData.FavMovies.Count; i++)
        {
            var favMovie = GameController.Instance.CurrentUserChannels.available_channele_Movie.Find(x => x.stream_id == GameController.Instance.CurrentFavData.FavMovies[i].stream_id);
            if (favMovie != null)
            {
                GameController.Instance.CurrentUserChannels.categories_Movie[0].availableChannel.Add(favMovie);
            }
            else
            {
                GameController.Instance.CurrentFavData.FavMovies.Remove(GameController.Instance.CurrentFavData.FavMovies[i]);
                i--;
            }
        }

        // Favourite series are matched by series_id against the freshly parsed series list and go
        // into availableChannel_Stream of the series FAVOURITES entry.
        for (int i = 0; i < GameController.Instance.CurrentFavData.FavSeries.Count; i++)
        {
            var favSeries = GameController.Instance.CurrentUserChannels.available_channels_SeriesStream.Find(x => x.series_id == GameController.Instance.CurrentFavData.FavSeries[i].series_id);
            if (favSeries != null)
            {
                GameController.Instance.CurrentUserChannels.categories_SeriesStream[0].availableChannel_Stream.Add(favSeries);
            }
            else
            {
                GameController.Instance.CurrentFavData.FavSeries.Remove(GameController.Instance.CurrentFavData.FavSeries[i]);
                i--;
            }
        }

        // Recently watched movies are only pruned and are not added to any category: entries whose
        // stream no longer exists are dropped.
        for (int i = 0; i < GameController.Instance.CurrentFavData.RecentWatchMovies.Count; i++)
        {
            var recentWatchMovie = GameController.Instance.CurrentUserChannels.available_channele_Movie.Find(x => x.stream_id == GameController.Instance.CurrentFavData.RecentWatchMovies[i].MovieStreamid);
            if (recentWatchMovie == null)
            {
                GameController.Instance.CurrentFavData.RecentWatchMovies.Remove(GameController.Instance.CurrentFavData.RecentWatchMovies[i]);
                i--;
            }
        }

        // Recent episodes are checked against available_episodes, with the id compared as text
        // because episode ids are stored as strings. In this file that list is filled only by
        // Processjson_SeriesEpisode.
        for (int i = 0; i < GameController.Instance.CurrentFavData.RecentWatchEpisode.Count; i++)
        {
            var recentWatchEpisode = GameController.Instance.CurrentUserChannels.available_episodes.Find(x => x.id == GameController.Instance.CurrentFavData.RecentWatchEpisode[i].SeriesStreamid.ToString());
            if (recentWatchEpisode == null)
            {
                GameController.Instance.CurrentFavData.RecentWatchEpisode.Remove(GameController.Instance.CurrentFavData.RecentWatchEpisode[i]);
                i--;
            }
        }

        // Channel data is saved first. Then the favourites entry for the user key is overwritten
        // with the pruned CurrentFavData; the indexer assignment adds the key if it is missing.
        DataHandler.SaveUsers_ChannelInfo(ChannelInfo);

        Dictionary<string, FAVDATA> FavInfo = DataHandler.GetFavInfo();
        FavInfo[GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url] = GameController.Instance.CurrentFavData;
        DataHandler.SaveFav(FavInfo);


        yield return new WaitForSeconds(1f);
        Loader.Instance.Loaderdeactivation();
        ErrorManager.Instance.showError(GameController.Instance.MovieSeriesSuccess);

        // Marks the refresh as done now, so InstallEPG will not ask for another update until a
        // full day has passed.
        PlayerPrefs.SetString("ChannelAutoUpdate", (DateTime.Now).ToString());

        GetComponent<Language>().LoaderText.text = GameController.Instance.LoaderOldText;
        // IsUpdationCompleted becomes true only here, at the end of the Series_Cat run.
        GameController.Instance.IsUpdationCompleted = true;
    }

    /// <summary>
    /// Requests details for one movie, with the action get_vod_info fixed in the query. The server
    /// root comes from CurrentUserData through CreateURL, not from BaseURL. An error hides the
    /// loader and ends the request.
    /// </summary>
    public IEnumerator Movie_Info(string streamId)
    {
        string url = CreateURL() + "/" + loginApi + "username=" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "&password=" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "&action=get_vod_info&vod_id=" + streamId;

        using (UnityWebRequest www = UnityWebRequest.Get(url))
        {
            yield return www.SendWebRequest();

            if (www.isNetworkError || www.isHttpError)
            {
                ErrorManager.Instance.showError(www.error);
                Debug.Log(www.error);
                Loader.Instance.Loaderdeactivation();
            }
            else
            {
                GameController.Instance.blnMovieInfo = true;
                if (www.downloadHandler.text.StartsWith("{") && www.downloadHandler.text.EndsWith("}") || www.downloadHandler.text.StartsWith("[") && www.downloadHandler.text.EndsWith("]"))
                {
                    Processjson_MovieInfo(www.downloadHandler.text);
                }
                else
                {
                    byte[] stream = Decompress(www.downloadHandler.data);
                    string data = System.Text.Encoding.UTF8.GetString(stream);

                    Processjson_MovieInfo(data);
                }
            }
        }
    }

    /// <summary>
    /// Maps the body onto Movie_INFO with Unity's JsonUtility, which fills only the fields that
    /// type declares. It then tells GameController the info is ready and hides the movie grid.
    /// </summary>
    void Processjson_MovieInfo(string jsonString)
    {
        Loader.Instance.LoaderActivation();

        GameController.Instance.currentMovieInfo = JsonUtility.FromJson<Movie_INFO>(jsonString);

        GameController.Instance.Call_MovieInfoGetSuccesFully();
        GameController.Instance.ScreenHandlerInstance.MovieListGridPanel.SetActive(false);
    }

    /// <summary>
    /// Shows the loader before starting the episode request.
    /// </summary>
    public void CallGetSeries_Channel(String seriesID, bool isEpisode)
    {
        Loader.Instance.LoaderActivation();
        StartCoroutine(GetSeries_Channel(seriesID, isEpisode));
    }
    /// <summary>
    /// Fetches the episode list for one series and parses it, then calls CallSeasonList with
    /// isEpisode whether or not the request succeeded. On error, the previous episode and season
    /// lists stay as they were.
    /// </summary>
    public IEnumerator GetSeries_Channel(String seriesID, bool isEpisode)
    {
        // Series_EpisodeAPI is followed directly by the series id, so the id becomes the value of
        // whatever parameter that fragment ends with.
        string url = CreateURL() + "/" + loginApi + "username=" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "&password=" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + Series_EpisodeAPI + seriesID;

        using (UnityWebRequest www = UnityWebRequest.Get(url))
        {
            yield return www.SendWebRequest();

            if (www.isNetworkError || www.isHttpError)
            {
                ErrorManager.Instance.showError(www.error);
                Debug.Log(www.error);
            }
            else
            {
                GameController.Instance.blnMovieInfo = true;
                if (www.downloadHandler.text.StartsWith("{") && www.downloadHandler.text.EndsWith("}") || www.downloadHandler.text.StartsWith("[") && www.downloadHandler.text.EndsWith("]"))
                {
                    Processjson_SeriesEpisode(www.downloadHandler.text);
                }
                else
                {
                    byte[] stream = Decompress(www.downloadHandler.data);
                    string data = System.Text.Encoding.UTF8.GetString(stream);

                    Processjson_SeriesEpisode(data);
                }
            }
        }

        GameController.Instance.CallSeasonList(isEpisode);

        // The ten-second wait after CallSeasonList only keeps this coroutine alive; nothing runs
        // after it.
        yield return new WaitForSeconds(10f);
    }
    /// <summary>
    /// Rebuilds available_episodes and the season categories from a series response whose
    /// "episodes" value holds one group of episodes per season. Without an "episodes" key, both
    /// lists stay empty and currentEpisode becomes null.
    /// </summary>
    void Processjson_SeriesEpisode(string jsonString)
    {
        GameController.Instance.CurrentUserChannels.available_episodes.Clear();
        GameController.Instance.CurrentUserChannels.categories_Seasons.Clear();

        // JsonMapper.ToObject without a target type gives a JsonData tree that can be indexed by
        // key or by position.
        JsonData jsonvale = JsonMapper.ToObject(jsonString);
        if (jsonvale.Keys.Contains("episodes"))
        {
            for (int i = 0; i < jsonvale["episodes"].Count; i++)
            {
                Episode[] user_episode;
                // user_episode is sized by the number of groups, and slot i receives each episode
                // of group i in turn. After the inner loop it therefore holds the group's last
                // episode, whose season names the category. For {"1":[e1,e2],"2":[e3]} the result
                // is episodes e1, e2, e3 and categories "1"/"SEASON 1" and "2"/"SEASON 2".
                user_episode = new Episode[jsonvale["episodes"].Count];
                for (int j = 0; j < jsonvale["episodes"][i].Count; j++)
                {
                    Episode episode = new Episode();

                    // Each of these Contains checks is a substring match on the whole response
                    // text, not a check on the current episode.
                    if (jsonString.Contains("id"))
                    {
                        if (jsonvale["episodes"][i][j]["id"] != null)
                        {
                            episode.id = jsonvale["episodes"][i][j]["id"].ToString();
                        }
                        else
                        {
                            episode.id = null;
                        }
                    }
                    else {
                        episode.id = null;
                    }

                    if (jsonString.Contains("episode_num"))
                    {
                        if (jsonvale["episodes"][i][j]["episode_num"] != null)
                        {
                            episode.episode_num = (int)jsonvale["episodes"][i][j]["episode_num"];
                        }
                        else
                        {
                            episode.episode_num = 0;
                        }
                    }
                    else {
                        episode.episode_num = 0; 
                    }

                    if (jsonString.Contains("title"))
                    {
                        if (jsonvale["episodes"][i][j]["title"] != null)
                        {
                            episode.title = jsonvale["episodes"][i][j]["title"].ToString();
                        }
                        else
                        {
                            episode.title = null;
                        }
                    }
                    else {
                        episode.title = null; 
                    }

                    if (jsonString.Contains("container_extension"))
                    {
                        if (jsonvale["episodes"][i][j]["container_extension"] != null)
                        {
                            episode.container_extension = jsonvale["episodes"][i][j]["container_extension"].ToString();
                        }
                        else
                        {
                            episode.container_extension = null;
                        }
                    }
                    else {
                        episode.container_extension = null; 
                    }

                    if (jsonString.Contains("custom_sid"))
                    {
                        if (jsonvale["episodes"][i][j]["custom_sid"] != null)
                        {
                            episode.custom_sid = jsonvale["episodes"][i][j]["custom_sid"].ToString();
                        }
                        else
                        {
                            episode.custom_sid = null;
                        }
                    }
                    else {
                        episode.custom_sid = null;
                    }

                    if (jsonString.Contains("added"))
                    {
                        if (jsonvale["episodes"][i][j]["added"] != null)
                        {
                            // added is read through its text form and int.Parse, so a plain number
                            // and a quoted number both work; any other text throws
                            // FormatException.
                            episode.added = int.Parse(jsonvale["episodes"][i][j]["added"].ToString());
                        }
                        else
                        {
                            episode.added = 0;
                        }
                    }
                    else {
                        episode.added = 0;
                    }

                    if (jsonString.Contains("season"))
                    {
                        if (jsonvale["episodes"][i][j]["season"] != null)
                        {
                            episode.season = (int)jsonvale["episodes"][i][j]["season"];
                        }
                        else
                        {
                            episode.season = 0;
                        }
                    }
                    else {
                        episode.season = 0; 
                    }

                    if (jsonString.Contains("direct_source"))
                    {
                        if (jsonvale["episodes"][i][j]["direct_source"] != null)
                        {
                            episode.direct_source = jsonvale["episodes"][i][j]["direct_source"].ToString();
                        }
                        else
                        {
                            episode.direct_source = null;
                        }
                    }
                    else {
                        episode.direct_source = null; 
                    }

                    user_episode[i] = episode;

                    GameController.Instance.CurrentUserChannels.available_episodes.Add(episode);
                }
                // A group with no episodes leaves slot i null and adds no season category.
                if (user_episode[i] != null)
                {
                    GameController.Instance.CurrentUserChannels.categories_Seasons.Add(new Categories(user_episode[i].season.ToString(), "SEASON " + user_episode[i].season.ToString(),0));
                }
            }
        }
        // The first parsed episode becomes the current one, at index 0, and its title is shown on
        // the SeriesInformation player label. An empty result clears currentEpisode.
        if (GameController.Instance.CurrentUserChannels.available_episodes.Count > 0)
        {
            GameController.Instance.currentEpisode = GameController.Instance.CurrentUserChannels.available_episodes[0];
            GetComponent<SeriesInformation>().Seriesname_OnVlcPanel.text = GameController.Instance.currentEpisode.title;
            GameController.Instance.EpisodeIndex = 0;
        }
        else
        {
            GameController.Instance.currentEpisode = null;
        }

        // Each season category is initialised with the full episode list.
        for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_Seasons.Count; i++)
        {
            if (i < GameController.Instance.CurrentUserChannels.categories_Seasons.Count - 1)
            {
                GameController.Instance.CurrentUserChannels.categories_Seasons[i].Init(GameController.Instance.CurrentUserChannels.available_episodes);
            }
            else
            {
                GameController.Instance.CurrentUserChannels.categories_Seasons[i].Init(GameController.Instance.CurrentUserChannels.available_episodes);
            }
            GameController.Instance.CurrentUserChannels.categories_Seasons[i].Init(GameController.Instance.CurrentUserChannels.available_episodes);

        }

        // Switches the loader on, tells GameController the series info is ready and hides the
        // movie grid, the same closing steps as Processjson_MovieInfo.
        Loader.Instance.LoaderActivation();
        GameController.Instance.Call_SeriesInfoGetSuccesFully();
        GameController.Instance.ScreenHandlerInstance.MovieListGridPanel.SetActive(false);

    }

    private string CreateLiveVideoURL(string streamID, string api, string extension)
    {
        if (GameController.Instance.CurrentUserData.server_info.server_protocol == "http")
            return "http://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID + "." + extension;

        else
            return "https://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID + "." + extension;
    }
    /// <summary>
    /// Same root as CreateURL but read from logininfo, the response just received; it is used right
    /// after login to request channels.
    /// </summary>
    private string CreateClientUrl()
    {
        if (logininfo.server_info.server_protocol == "http")
            return "http://" + logininfo.server_info.url + ":" + logininfo.server_info.port;
        else
            return "https://" + logininfo.server_info.url + ":" + logininfo.server_info.port;
    }
    /// <summary>
    /// Server root for requests made after login, taken from CurrentUserData. It has no trailing
    /// slash, so callers add "/" themselves.
    /// </summary>
    private string CreateURL()
    {
        if (GameController.Instance.CurrentUserData.server_info.server_protocol == "http")
            return "http://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port;
        else
            return "https://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port;


    }

    private void FindNonCategoryChannel(List<AvailableChannel> channels)
    {
        List<AvailableChannel> remaining = channels;
        for (int j = 0; j < GameController.Instance.CurrentUserChannels.categories_LiveStream.Count; j++)
        {
            for (int i = 0; i < remaining.Count; i++)
            {
                remaining.RemoveAt(i);
            }
        }
        GameController.Instance.CurrentUserChannels.categories_LiveStream.Add(new Categories(null, "UNCATEGORIES",0));

        GameController.Instance.CurrentUserChannels.categories_LiveStream[GameController.Instance.CurrentUserChannels.categories_LiveStream.Count - 1].Init(remaining);
    }

    /// <summary>
    /// Shows the dashboard, then either asks for a channel update or downloads the programme guide.
    /// When PlayerChannelAutoUpdate is 0 (also what GetInt returns for a key never set) and at
    /// least one whole day has passed since ChannelAutoUpdate, CheckUpdation runs and the guide
    /// download is skipped. A gap of 23 hours gives Days = 0 and goes on to Epg.
    /// </summary>
    public void InstallEPG()
    {
        GameController.Instance.ScreenHandlerInstance.ShowDashBoard();

        if (PlayerPrefs.GetInt("PlayerChannelAutoUpdate") == 0)
        {

            TimeSpan ts = DateTime.Now - DateTime.Parse(PlayerPrefs.GetString("ChannelAutoUpdate"));
            int dayDifference = ts.Days;


            if (!(dayDifference < 1))
            {
                GameController.Instance.ScreenHandlerInstance.CheckUpdation(true, true);
                return;
            }
        }

        StartCoroutine(Epg());
    }
    /// <summary>
    /// Picks the update or install loader text by whether EPGDATA.bin exists. That check has to
    /// come before DeleteEpgBinFile, which runs next. It then downloads the guide with WWW and
    /// passes the XML text to Process_Epg.
    /// </summary>
    public IEnumerator Epg()
    {      
        if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
        {
            GetComponent<Language>().LoaderText.text = GameController.Instance.LoaderEpgTextUpdate;
        }
        else
        {
            GetComponent<Language>().LoaderText.text = GameController.Instance.LoaderEpgTextInstall;
        }

        Loader.Instance.LoaderActivation();
        GameController.Instance.DeleteEpgBinFile();
        string url_EPG = CreateURL() + "/" + EPG_Api + "username=" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "&password=" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password);



        using (WWW www = new WWW(url_EPG))
        {
            yield return www;

            if (string.IsNullOrEmpty(www.error))
            {
                Process_Epg(www.text);
            }
            else
            {
                ErrorManager.Instance.showError(www.error);
                Debug.Log(www.error);
                Loader.Instance.Loaderdeactivation();
                GetComponent<Language>().LoaderText.text = GameController.Instance.LoaderOldText;
            }
        }
    }

    /// <summary>
    /// Parses the guide XML, a tv root with programme children, into CurrentEPGData.epgProgramme,
    /// saves it under the user key and updates the guide labels. Any exception, including a parse
    /// error or a missing attribute, is shown with a hint to delete app data, and the loader is
    /// restored.
    /// </summary>
    void Process_Epg(String xmlString)
    {
        try
        {
            if (GameController.Instance.CurrentEPGData != null)
            {
                GameController.Instance.CurrentEPGData.epgProgramme.Clear();
            }

            // Everything after the last closing programme tag is cut off and the closing tags are
            // written again, so a body cut short inside a programme element still loads. With no
            // programme tag at all, nothing is parsed and an empty list is saved.
            if (xmlString.Contains("</programme>"))
            {
                xmlString = xmlString.Remove(xmlString.LastIndexOf("</programme>")) + "</programme></tv>";

                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, the document does not resolve external DTDs or
                // entities.
                doc.XmlResolver = null;
                doc.LoadXml(xmlString);

                XmlNodeList prgList = doc.SelectNodes("tv/programme");

                for (int i = 0; i < prgList.Count; i++)
                {
                    programme NewProgram = new programme();
                    // channel, start and stop are read as attributes, and Value is taken without a
                    // null check, so a missing attribute throws into the catch. A missing title or
                    // desc child becomes an empty string.
                    NewProgram.channel = prgList[i].SelectSingleNode(@"@channel").Value;

                    NewProgram.start = prgList[i].SelectSingleNode(@"@start").Value;

                    NewProgram.stop = prgList[i].SelectSingleNode(@"@stop").Value;

                    NewProgram.title = prgList[i].SelectSingleNode(@"title")?.InnerText ?? "";

                    NewProgram.desc = prgList[i].SelectSingleNode(@"desc")?.InnerText ?? "";

                    GameController.Instance.CurrentEPGData.epgProgramme.Add(NewProgram);
                }
            }

            Dictionary<string, EPGDATA> EPG = DataHandler.GetEpgInfo();
            // The guide is stored under the same username-plus-url key as the other saved data.
            EPG.Add(GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url, GameController.Instance.CurrentEPGData);
            DataHandler.SaveEPG(EPG);

            Debug.Log(GameController.Instance.CurrentEPGData.epgProgramme.Count);
            GetComponent<Language>().LoaderText.text = GameController.Instance.LoaderOldText;

            // A successful guide load also counts as a refresh for the day check in InstallEPG.
            PlayerPrefs.SetString("ChannelAutoUpdate", (DateTime.Now).ToString());

            Loader.Instance.Loaderdeactivation();
            // Chooses update or first-install wording for the popup, which also reports the
            // programme count, and for the four guide labels, by whether EPGDATA.bin exists at
            // this point.
            if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
            {
                ErrorManager.Instance.showError(GameController.Instance.EpgPopupMsgUpdate + " - " + GameController.Instance.CurrentEPGData.epgProgramme.Count);
                GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupTextUpdate;
                GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgTextUpdate;
                GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuTextUpdate;
                GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuTextUpdate;
            }
            else
            {
                ErrorManager.Instance.showError(GameController.Instance.EpgPopupMsg + " - " + GameController.Instance.CurrentEPGData.epgProgramme.Count);
                GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupText;
                GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgText;
                GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuText;
                GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuText;
            }
        }
        catch (Exception ex )
        {
            ErrorManager.Instance.showError(ex.Message + " Please delete appdata and try again!");
            Loader.Instance.Loaderdeactivation();
            GetComponent<Language>().LoaderText.text = GameController.Instance.LoaderOldText;
        }
    }

    /// <summary>
    /// Starts loading the catch-up table for one live stream.
    /// </summary>
    public void InstallCatchup(int streamid, string name)
    {
        StartCoroutine(Catchup(streamid, name));
    }
    /// <summary>
    /// Shows the loader and asks the server's player_api.php for action get_simple_data_table of
    /// the stream. The raw text goes, with the id and name, to ScreenHandler.CreateCatchupDateList,
    /// which is started on this component. On error, only the loader is hidden.
    /// </summary>
    public IEnumerator Catchup(int streamid,string name)
    {
        Loader.Instance.LoaderActivation();

        string url_Catchup = CreateURL() + "/player_api.php?username=" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "&password=" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "&action=get_simple_data_table&stream_id=" + streamid;

        using (WWW www = new WWW(url_Catchup))
        {
            yield return www;

            if (string.IsNullOrEmpty(www.error))
            {
                StartCoroutine(GameController.Instance.ScreenHandlerInstance.CreateCatchupDateList(www.text, streamid,name));
            }
            else
            {
                ErrorManager.Instance.showError(www.error);
                Debug.Log(www.error);
                Loader.Instance.Loaderdeactivation();
            }
        }
    }

}
