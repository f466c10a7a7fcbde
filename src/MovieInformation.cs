/*
 * Fills a movie detail panel from GameController's current movie info and plays movies through the
 * UMP_Mov player. OnEnable subscribes Init to GameController's MovieInfoGetSuccesFully event, so
 * each successful info fetch refreshes the texts, star rating, images, favourite toggle and
 * Play/Resume label. Favourite changes update GameController's lists and persist them through
 * DataHandler, keyed by username plus server url. Play, next and previous build a stream URL, set
 * it as the player path and start playback half a second later. Next and previous step MovieIndex
 * through available_channele_Movie and wait for new movie info before playing.
 */
using ArabicSupport;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class MovieInformation : MonoBehaviour {

    #region VARIABLES
    /// <summary>
    /// Channel currently playing. StartPlayback and the next/previous coroutines set it, and
    /// SetNextVideo and SetPreviousVideo read it to save the watch position of the movie being
    /// left.
    /// </summary>
    AvailableChannel mChannel;
    #region TEXTS
    [SerializeField]
    Text MovieName, Description, DirectedBy, Duration, Releasedate, Genre, StarCast;
    #endregion
    #region IMAGE
    [SerializeField]
    Image movieImage, backdropImage;
    #endregion
    #region STAR RATING
    /// <summary>
    /// Star slots that RatingUI hides and then fills from index 0: full stars first, then at most
    /// one trailing half or full star.
    /// </summary>
    [SerializeField]
    Image[] MovieRating;
    [SerializeField]
    Sprite blankMovieImg, fullstar, halfStar, DefaultSprite;
    #endregion
    GameController gameController;
    #region ONPLAYERPANEL
    [SerializeField]
    Image movieImage_OnVlcPanel;
    [SerializeField]
    Text moviename_OnVlcPanel;
    #endregion
    #region FAVOURITE BTNS
    [SerializeField]
    Button AddToFavBtn;
    [SerializeField]
    Button RemoveToFavBtn;
    #endregion
    #endregion
    /// <summary>
    /// Set in Awake to the instance that woke most recently.
    /// </summary>
    public static MovieInformation Instance;
    [SerializeField]
    public Button play_Btn;
    [SerializeField]
    public InputField TempInput;

    /// <summary>
    /// GetSprite sets this to true after a successful network download; a cache hit leaves it
    /// unchanged.
    /// </summary>
    public bool blnImgDownloaded;

    #region AWAKE AND ENABLE AND DISABLE
    void Awake()
    {
        Instance = this;
    }
    void OnEnable()
    {
        #region TO FIND REFERENCE
        // Looked up again on every enable because OnDisable and Init both depend on this
        // reference.
        gameController = FindObjectOfType<GameController>();
        #endregion
        // Init runs each time GameController raises this event while the panel is enabled;
        // OnDisable removes the handler so a hidden panel is not refreshed.
        gameController.MovieInfoGetSuccesFully += Init;
    }

    void OnDisable()
    {
        gameController.MovieInfoGetSuccesFully -= Init;
    }
    #endregion

    #region CHANNAL DETAIL_UI
    void Init()
    {
        #region FOR BACKHANDLING OF API RESPONCE
        // Starts in the not-favourite state. It switches to Remove if the current movie's
        // stream_id is in the first movie category, which AddToFav and RemoveToFav use as the
        // favourites list.
        AddToFavBtn.gameObject.SetActive(true);
        RemoveToFavBtn.gameObject.SetActive(false);
        foreach (AvailableChannel ac in gameController.CurrentUserChannels.categories_Movie[0].availableChannel)
            if (ac.stream_id == gameController.currentAvailableChannel.stream_id)
            {
                AddToFavBtn.gameObject.SetActive(false);
                RemoveToFavBtn.gameObject.SetActive(true);
            }
        #endregion
        #region DEFAULT IMAGES OFF AND ON PLAYACTON IMAGE OFF
        // Hidden here and shown again below only when a cover or movie image URL exists.
        movieImage.gameObject.SetActive(false);
        movieImage_OnVlcPanel.gameObject.SetActive(false);
        #endregion
        #region MOVIE NAME
        MovieName.text = ArabicFixer.Fix(gameController.currentAvailableChannel.name, true, false);
        #endregion
        #region DESCRIPTION
        // An empty description hides the text object instead of showing N/A, unlike the other
        // fields.
        if (string.IsNullOrEmpty(GameController.Instance.currentMovieInfo.info.description))
        {
            Description.text = "";
            Description.gameObject.SetActive(false);
        }
        else
        {
            Description.text = ArabicFixer.Fix(GameController.Instance.currentMovieInfo.info.description, true, false);
            Description.gameObject.SetActive(true);
        }
        #endregion
        #region DIRECTED BY
        if (string.IsNullOrEmpty(GameController.Instance.currentMovieInfo.info.director))
        {
            DirectedBy.text = "N/A";
        }
        else
        {
            DirectedBy.text = ArabicFixer.Fix(GameController.Instance.currentMovieInfo.info.director, true, false);
        }
        #endregion
        #region DURATION
        if (string.IsNullOrEmpty(GameController.Instance.currentMovieInfo.info.video.duration))
        {
            Duration.text = "N/A";
        }
        else
        {
            // Duration is a count of seconds held as text. It is parsed with the invariant culture
            // so a decimal point works in any locale; for example "5400" becomes 01:30:00. Only
            // the Hours, Minutes and Seconds components are formatted.
            TimeSpan t = TimeSpan.FromSeconds(double.Parse(GameController.Instance.currentMovieInfo.info.video.duration, System.Globalization.CultureInfo.InvariantCulture));
            Duration.text = string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
        }
        #endregion
        #region RELEASE DATE
        if (string.IsNullOrEmpty(GameController.Instance.currentMovieInfo.info.releasedate))
        {
            Releasedate.text = "N/A";
        }
        else
        {
            Releasedate.text = GameController.Instance.currentMovieInfo.info.releasedate;
        }
        #endregion
        #region GENRE
        if (string.IsNullOrEmpty(GameController.Instance.currentMovieInfo.info.genre))
        {
            Genre.text = "N/A";
        }
        else
        {
            Genre.text = GameController.Instance.currentMovieInfo.info.genre;
        }
        #endregion
        #region STARCAST
        if (string.IsNullOrEmpty(GameController.Instance.currentMovieInfo.info.actors))
        {
            StarCast.text = "N/A";
        }
        else
        {
            StarCast.text = GameController.Instance.currentMovieInfo.info.actors;
        }
        #endregion
        #region MOVIE RATING
        // RatingUI resets and redraws the stars only when a rating is present.
        if (!string.IsNullOrEmpty(GameController.Instance.currentMovieInfo.info.rating))
        {
            RatingUI(GameController.Instance.currentMovieInfo.info.rating);
        }
        #endregion
        #region BACKGROUND IMAGE
        // cover_big and movie_image both load into the same two images, and blankMovieImg shows
        // until a download or cache read replaces it. When both URLs are set, four coroutines run
        // and each one sets its sprite when it finishes.
        if (!string.IsNullOrEmpty(GameController.Instance.currentMovieInfo.info.cover_big))
        {
            movieImage.sprite = blankMovieImg;
            movieImage_OnVlcPanel.sprite = blankMovieImg;

            movieImage.gameObject.SetActive(true);
            StartCoroutine(GetSprite(GameController.Instance.currentMovieInfo.info.cover_big, movieImage));
            movieImage_OnVlcPanel.gameObject.SetActive(true);
            StartCoroutine(GetSprite(GameController.Instance.currentMovieInfo.info.cover_big, movieImage_OnVlcPanel));
        }
        if (!string.IsNullOrEmpty(GameController.Instance.currentMovieInfo.info.movie_image))
        {
            movieImage.sprite = blankMovieImg;
            movieImage_OnVlcPanel.sprite = blankMovieImg;
            StartCoroutine(GetSprite(GameController.Instance.currentMovieInfo.info.movie_image, movieImage));
            StartCoroutine(GetSprite(GameController.Instance.currentMovieInfo.info.movie_image, movieImage_OnVlcPanel));

            movieImage.gameObject.SetActive(true);
            movieImage_OnVlcPanel.gameObject.SetActive(true);
        }
        else if (string.IsNullOrEmpty(GameController.Instance.currentMovieInfo.info.cover_big))
        {
            // Reached only when both movie_image and cover_big are empty.
            movieImage.gameObject.SetActive(false);
            movieImage_OnVlcPanel.gameObject.SetActive(false);
        }
        #endregion
        #region POSTER IMAGE
        // Cleared first so the previous movie's backdrop sprite is not kept. Only the first
        // backdrop_path entry is used.
        backdropImage.sprite = null;
        if (GameController.Instance.currentMovieInfo.info.backdrop_path.Count > 0)
        {
            if (!string.IsNullOrEmpty(GameController.Instance.currentMovieInfo.info.backdrop_path[0]))
            {
                StartCoroutine(GetSprite(GameController.Instance.currentMovieInfo.info.backdrop_path[0], backdropImage));
                backdropImage.gameObject.SetActive(true);
            }
            else
            {
                backdropImage.gameObject.SetActive(false);
            }
        }

        else { backdropImage.gameObject.SetActive(false); }

        #endregion
        // Listeners are cleared before being added because Init runs on every info event. Without
        // this, each refresh would stack another handler and a single click would save several
        // times.
        AddToFavBtn.onClick.RemoveAllListeners();
        AddToFavBtn.onClick.AddListener(AddToFav);

        RemoveToFavBtn.onClick.RemoveAllListeners();
        RemoveToFavBtn.onClick.AddListener(RemoveToFav);
        // The label reads Resume when a recent-watch entry exists for this stream_id;
        // StartPlayback later seeks to fltPlayedTime.
        if(GameController.Instance.CurrentFavData.RecentWatchMovies.Find(o => o.MovieStreamid == GameController.Instance.currentAvailableChannel.stream_id)!=null)
        {
            play_Btn.GetComponentInChildren<Text>().text = "Resume";
        }
        else
            play_Btn.GetComponentInChildren<Text>().text = "Play";
        // Hides the loader one second after the panel is filled; the image coroutines may still be
        // running then.
        Invoke("DeativeLoader", 1f);
    }
    #endregion
    #region FAV

    /// <summary>
    /// Marks the current movie as a favourite in two stores: the first movie category of
    /// CurrentUserChannels, saved as channel info, and CurrentFavData.FavMovies, saved as favourite
    /// data. Both are dictionaries keyed by username concatenated with server url, so each account
    /// and server pair keeps its own lists.
    /// </summary>
    void AddToFav()
    {
        // List.Add does not look for an existing entry. Hiding AddToFavBtn at the end stops a
        // second click on the same movie while the panel shows it.
        gameController.CurrentUserChannels.categories_Movie[0].availableChannel.Add(GameController.Instance.currentAvailableChannel); Dictionary<string, ServerAPIDATA> dictChannel = DataHandler.GetChannelInfo();
        // Key example: user "ann" on url "host.tv" is stored under "annhost.tv".
        dictChannel[gameController.CurrentUserData.user_info.username + gameController.CurrentUserData.server_info.url] = gameController.CurrentUserChannels;
        DataHandler.SaveUsers_ChannelInfo(dictChannel);
        Dictionary<string, FAVDATA> dictData = DataHandler.GetFavInfo();
        gameController.CurrentFavData.FavMovies.Add(GameController.Instance.currentAvailableChannel);
        dictData[gameController.CurrentUserData.user_info.username + gameController.CurrentUserData.server_info.url] = gameController.CurrentFavData;
        DataHandler.SaveFav(dictData);

        AddToFavBtn.gameObject.SetActive(false);
        RemoveToFavBtn.gameObject.SetActive(true);
    }
    /// <summary>
    /// Reverses AddToFav. It matches by stream_id rather than by reference, so it removes entries
    /// that are different objects from currentAvailableChannel but have the same id.
    /// </summary>
    void RemoveToFav()
    {
        gameController.CurrentUserChannels.categories_Movie[0].availableChannel.RemoveAll(o => o.stream_id == GameController.Instance.currentAvailableChannel.stream_id);
        Dictionary<string, ServerAPIDATA> dictChannel = DataHandler.GetChannelInfo();
        dictChannel[gameController.CurrentUserData.user_info.username + gameController.CurrentUserData.server_info.url] = gameController.CurrentUserChannels;
        DataHandler.SaveUsers_ChannelInfo(dictChannel);
        Dictionary<string, FAVDATA> dictData = DataHandler.GetFavInfo();
        gameController.CurrentFavData.FavMovies.RemoveAll(o => o.stream_id == GameController.Instance.currentAvailableChannel.stream_id);
        dictData[gameController.CurrentUserData.user_info.username + gameController.CurrentUserData.server_info.url] = gameController.CurrentFavData;
        DataHandler.SaveFav(dictData);
        AddToFavBtn.gameObject.SetActive(true);
        RemoveToFavBtn.gameObject.SetActive(false);
    }

    #endregion
    #region PLAY BUTTON & NEXT BUTTON & PREVIOUS BUTTON
    #region PLAY BUTTON
    /// <summary>
    /// Starts the current movie: hides the resume popup, shows the loading ring, records MovieIndex
    /// for next/previous stepping and sets the player path. IndexOf gives -1 if the channel object
    /// is not in available_channele_Movie.
    /// </summary>
    public void SetVideo()
    {
        GameController.Instance.objResumePopup.SetActive(false);
        GameController.Instance.UIControllerInstance.InnerCircleRawImage.SetActive(true);
        GameController.Instance.UIControllerInstance.ErrorText.SetActive(false);
        GameController.Instance.MovieIndex = GameController.Instance.CurrentUserChannels.available_channele_Movie.IndexOf(GameController.Instance.currentAvailableChannel);
        moviename_OnVlcPanel.text = ArabicFixer.Fix(gameController.currentAvailableChannel.name, true, false);
        GameController.Instance.umpPlayerObj_Mov.SetActive(true);

        GameController.Instance.UMP_Mov.Path = CreateLiveVideoURL(GameController.Instance.currentAvailableChannel.stream_id.ToString(), "movie", GameController.Instance.currentAvailableChannel.container_extension);
        // Play waits half a second after Path is set and the player object is activated. The
        // next/previous coroutines reuse StartPlayback.
        Invoke("StartPlayback", .5f);
    }
    /// <summary>
    /// Seeks to fltPlayedTime right after Play, then stores the playing channel in mChannel for the
    /// next save of the watch position.
    /// </summary>
    void StartPlayback()
    {
        GameController.Instance.UMP_Mov.Play();
        GameController.Instance.UMP_Mov.Position = GameController.Instance.fltPlayedTime;
        mChannel = GameController.Instance.currentAvailableChannel;
    }
    #endregion

    #region NEXT BUTTON
    /// <summary>
    /// Saves the position of the movie being left under MOVIES, clears blnMovieInfo so PlayVideo
    /// can wait for fresh info, stops the player and steps forward.
    /// </summary>
    public void SetNextVideo()
    {
        GameController.Instance.SaveRecenltWatch("MOVIES", mChannel.stream_id,GameController.Instance.UMP_Mov.Position);
        GameController.Instance.blnMovieInfo = false;
        GameController.Instance.UIControllerInstance.InnerCircleRawImage.SetActive(true);
        GameController.Instance.UIControllerInstance.ErrorText.SetActive(false);

        GameController.Instance.UMP_Mov.Stop();
        // PlayVideo first waits for the end of the frame, so the increment below has already
        // happened by the time it reads MovieIndex.
        StartCoroutine(PlayVideo());
        GameController.Instance.MovieIndex++;
    }
    IEnumerator PlayVideo()
    {
        yield return new WaitForEndOfFrame();

        // Past the end, the index is restored to the current movie. For example, with 10 movies
        // MovieIndex goes from 9 to 10, fails this check and is set back to 9, and nothing new
        // plays.
        if (GameController.Instance.CurrentUserChannels.available_channele_Movie.Count > GameController.Instance.MovieIndex)
        {
            mChannel = GameController.Instance.CurrentUserChannels.available_channele_Movie[GameController.Instance.MovieIndex];
            gameController.currentAvailableChannel = mChannel;
            moviename_OnVlcPanel.text = ArabicFixer.Fix(mChannel.name, true, false);

            // The loop below polls once per frame until something sets blnMovieInfo back to true,
            // then sets the path and schedules playback.
            StartCoroutine(GameController.Instance.APIhandlerInstance.Movie_Info(mChannel.stream_id.ToString()));
            while (!GameController.Instance.blnMovieInfo)
            {
                yield return null;
            }

            GameController.Instance.umpPlayerObj_Mov.SetActive(true);
            
            GameController.Instance.UMP_Mov.Path = CreateLiveVideoURL(mChannel.stream_id.ToString(), "movie", mChannel.container_extension);
            Invoke("StartPlayback", .5f);
        }
        else
        {
            GameController.Instance.MovieIndex = GameController.Instance.CurrentUserChannels.available_channele_Movie.IndexOf(GameController.Instance.currentAvailableChannel);
        }
    }
    #endregion

    #region PREVIOUS BUTTON
    /// <summary>
    /// Mirrors SetNextVideo, stepping backward. At index 0 the index stays 0, so Previous on the
    /// first movie reloads the first movie.
    /// </summary>
    public void SetPreviousVideo()
    {
        GameController.Instance.SaveRecenltWatch("MOVIES", mChannel.stream_id, GameController.Instance.UMP_Mov.Position);
        GameController.Instance.blnMovieInfo = false;
        GameController.Instance.UIControllerInstance.InnerCircleRawImage.SetActive(true);
        GameController.Instance.UIControllerInstance.ErrorText.SetActive(false);
        GameController.Instance.UMP_Mov.Stop();
        StartCoroutine(PlayPreviousVideo());
        if (GameController.Instance.MovieIndex > 0)
        {
            GameController.Instance.MovieIndex--;
        }
        else
        {
            GameController.Instance.MovieIndex = 0;
        }
    }
    /// <summary>
    /// Reads MovieIndex after the end-of-frame wait, by which time SetPreviousVideo has lowered it
    /// or clamped it to 0.
    /// </summary>
    IEnumerator PlayPreviousVideo()
    {
        yield return new WaitForEndOfFrame();

        mChannel = GameController.Instance.CurrentUserChannels.available_channele_Movie[GameController.Instance.MovieIndex];
        StartCoroutine(GameController.Instance.APIhandlerInstance.Movie_Info(mChannel.stream_id.ToString()));
        gameController.currentAvailableChannel = mChannel;
        moviename_OnVlcPanel.text = ArabicFixer.Fix(mChannel.name, true, false);

        while (!GameController.Instance.blnMovieInfo)
        {
            yield return null;
        }
        GameController.Instance.umpPlayerObj_Mov.SetActive(true);
        GameController.Instance.UMP_Mov.Path = CreateLiveVideoURL(mChannel.stream_id.ToString(), "movie", mChannel.container_extension);
        Invoke("StartPlayback", .5f);
    }
    #endregion

    string CreateLiveVideoURL(string streamID, string api, string extension)
    {
        if (GameController.Instance.CurrentUserData.server_info.server_protocol == "http")
        {
            Debug.Log("http://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" + streamID + "." + extension);
            return "http://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID + "." + extension;
        }
        else
        {
            return "https://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID + "." + extension;
        }
    }
    #endregion

    /// <summary>
    /// Init calls this by name through Invoke, so renaming it means changing that string too.
    /// </summary>
    void DeativeLoader()
    {
        Loader.Instance.Loaderdeactivation();
    }


    /// <summary>
    /// Sets img's sprite from url. It reads a cached file under persistentDataPath when one exists;
    /// otherwise it downloads with WWW and caches the result. An empty url leaves the image
    /// unchanged.
    /// </summary>
    public IEnumerator GetSprite(string url, Image img)
    {
        if (string.IsNullOrEmpty(url))
            yield break;
        if (!GetImagesFromResources(ResolvePath(url)))
        {
            WWW www = new WWW(url);

            yield return www;

            // A download counts only when there is no error and the body is not empty.
            if (string.IsNullOrEmpty(www.error) && !string.IsNullOrEmpty(www.text))
            {
                blnImgDownloaded = true;
                Texture2D texture = www.texture;
                // Pivot (0,0) places the sprite's origin at its bottom-left corner.
                img.sprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0, 0));

                yield return new WaitForSeconds(0f);
                // Cached as PNG bytes under the .jpg name that ResolvePath gives. LoadImage in the
                // cache branch reads PNG or JPG data by content.
                StartCoroutine(SaveImageInResources(www.texture, url));
            }
            www.Dispose();
        }
        else
        {
            // Repeats ResolvePath's name transformation inline, so the file read here is the one
            // whose existence was checked.
            string fileName = url.Replace("/", "");
            fileName = fileName.Replace(".", "");
            fileName = fileName.Replace(":", "");
            fileName = fileName + ".jpg";
            byte[] dataByte = System.IO.File.ReadAllBytes(Application.persistentDataPath + "/" + fileName);
            // The 50x50 size is only an initial size; LoadImage resizes the texture to the stored
            // image.
            Texture2D texture = new Texture2D(50, 50);
            texture.LoadImage(dataByte);
            texture.Apply();
            img.sprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0, 0));
            yield return new WaitForSeconds(0f);
        }
    }
    /// <summary>
    /// Takes an already resolved path and reports whether the cache file exists.
    /// </summary>
    bool GetImagesFromResources(string fileName)
    {
        if (!System.IO.File.Exists(fileName))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Writes the encoded bytes only when no file exists at the resolved path, so the first saved
    /// copy is kept.
    /// </summary>
    IEnumerator SaveImageInResources(Texture2D tex, string fileName)
    {
        byte[] bytes = tex.EncodeToPNG();
        if (!System.IO.File.Exists(ResolvePath(fileName)))
        {
            System.IO.FileStream file = System.IO.File.Open(ResolvePath(fileName), System.IO.FileMode.OpenOrCreate);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(file);
            writer.Write(bytes);

            writer.Close();
            file.Close();



            yield return new WaitForEndOfFrame();
        }

    }
    string ResolvePath(string fileName)
    {
        fileName = fileName.Replace("/", "");
        fileName = fileName.Replace(".", "");
        fileName = fileName.Replace(":", "");
        return Application.persistentDataPath + "/" + fileName + ".jpg";
    }

    /// <summary>
    /// Uses only the part before '/' and splits it at the decimal point. The whole part is halved
    /// with integer division to give the number of full stars, and a non-zero fraction digit adds
    /// one more star: half for 1 to 5, full above 5. For example, "7.5/10" gives 3 full stars and a
    /// half star in slot 3, and "8" gives 4 full stars.
    /// </summary>
    void RatingUI(string rating)
    {
        for (int i = 0; i < MovieRating.Length; i++)
        {
            MovieRating[i].gameObject.SetActive(false);
        }

        var dataRate = rating.Split('/')[0].Split('.');
        var mainRate = 0;
        // A non-numeric whole part leaves mainRate at 0, so no full stars are shown.
        int.TryParse(dataRate[0], out mainRate);
        mainRate = mainRate / 2;
        for (int j = 0; j < mainRate; j++)
        {
            MovieRating[j].sprite = fullstar;
            MovieRating[j].gameObject.SetActive(true);
        }

        if (dataRate.Length > 1)
        {
            var subrate = 0;
            int.TryParse(dataRate[1], out subrate);
            if (subrate != 0)
            {

                MovieRating[mainRate].gameObject.SetActive(true);

                if (subrate <= 5)
                {
                    MovieRating[mainRate].sprite = halfStar;
                }
                else
                {
                    MovieRating[mainRate].sprite = fullstar;
                }

            }
        }
    }

    /// <summary>
    /// Gives keyboard focus back to TempInput.
    /// </summary>
    public void LostFocusBtn()
    {
        TempInput.ActivateInputField();
    }
}
