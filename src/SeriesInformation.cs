/*
 * Fills the series detail screen and drives episode playback for the series held in
 * GameController. OnEnable subscribes Init to the controller's series-info event, so the details,
 * favourite buttons, cover and Play/Resume label refresh whenever that event fires while the panel
 * is active. The favourite buttons edit both the channel list and the favourite data, and write
 * each back to storage under a user-plus-server key. SetVideo, SetNextVideo and SetPreviousVideo
 * share currentEpisode and EpisodeIndex: the next and previous handlers save the playback
 * position, move the index, then call SetVideo.
 */
using ArabicSupport;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SeriesInformation : MonoBehaviour {

    #region VARIABLES
    #region TEXTS
    [SerializeField]
    Text SeriesName, Description, DirectedBy, StarCast, Genre, Releasedate, Rating;
    #endregion
    #region IMAGE
    [SerializeField]
    Image seriesImage;
    [SerializeField]
    Sprite blankSeriesImg;
    #endregion
    GameController gameController;
    #region ONPLAYERPANEL
    [SerializeField]
    public Text Seriesname_OnVlcPanel;
    #endregion
    #region FAVOURITE BTNS
    [SerializeField]
    Button AddToFavBtn;
    [SerializeField]
    Button RemoveToFavBtn;
    #endregion
    #endregion
    /// <summary>
    /// Set in Awake, so other scripts can reach this panel only after it has been loaded once.
    /// </summary>
    public static SeriesInformation Instance;
    [SerializeField]
    public Button PlayButton;

    #region AWAKE AND ENABLE AND DISABLE
    void Awake()
    {
        Instance = this;
    }
    void OnEnable()
    {
        #region TO FIND REFERENCE
        gameController = FindObjectOfType<GameController>();
        #endregion
        // The subscription is paired with the removal in OnDisable, so a hidden panel receives no
        // updates and re-enabling does not add a second handler.
        gameController.SeiesInfoGetSuccessFully += Init;
    }

    void OnDisable()
    {
        gameController.SeiesInfoGetSuccessFully -= Init;
    }
    #endregion

    #region SERIES DETAIL_UI
    void Init()
    {
        AvailableChannel_Stream series = gameController.currentAvailableChannel_Stream;
        #region FAVOURITE
        // Favourites are the first series category; a series counts as a favourite when any entry
        // there shares its series_id, and exactly one of the two buttons is shown.
        AddToFavBtn.gameObject.SetActive(!gameController.CurrentUserChannels.categories_SeriesStream[0].availableChannel_Stream.Exists(o => o.series_id == series.series_id));
        RemoveToFavBtn.gameObject.SetActive(!AddToFavBtn.gameObject.activeSelf);
        #endregion
        #region DETAILS
        // Fix leaves lines without Arabic letters unchanged, so Latin titles pass through as they
        // are.
        SeriesName.text = ArabicFixer.Fix(series.name, true, false);
        Description.text = series.plot;
        DirectedBy.text = series.director;
        StarCast.text = series.cast;
        Genre.text = series.genre;
        Releasedate.text = series.releaseDate;
        Rating.text = series.rating;
        #endregion
        #region COVER
        // The placeholder is shown first so the previous series' cover never lingers while
        // GetSprite loads the new one; the coroutine runs on this component.
        seriesImage.sprite = blankSeriesImg;
        StartCoroutine(MovieInformation.Instance.GetSprite(series.cover, seriesImage));
        #endregion
        // Init runs on every event, so old listeners are cleared first; otherwise each refresh
        // would add another call per click.
        AddToFavBtn.onClick.RemoveAllListeners();
        AddToFavBtn.onClick.AddListener(AddToFav);

        RemoveToFavBtn.onClick.RemoveAllListeners();
        RemoveToFavBtn.onClick.AddListener(RemoveToFav);
        // The label reads "Resume" only when the current episode's id matches a recently watched
        // entry's SeriesStreamid, compared as strings.
        if (gameController.currentEpisode != null && gameController.CurrentFavData.RecentWatchEpisode.Find(o => o.SeriesStreamid.ToString() == gameController.currentEpisode.id) != null)
        {
            PlayButton.GetComponentInChildren<Text>().text = "Resume";
        }
        else
            PlayButton.GetComponentInChildren<Text>().text = "Play";
        // Invoke finds the method by name, so renaming DeativeLoader would silently stop the
        // loader being hidden.
        Invoke("DeativeLoader", 1f);
    }
    #endregion
    #region FAV

    void AddToFav()
    {
        gameController.CurrentUserChannels.categories_SeriesStream[0].availableChannel_Stream.Add(gameController.currentAvailableChannel_Stream);
        Dictionary<string, ServerAPIDATA> dictChannel = DataHandler.GetChannelInfo();
        // Storage is keyed by username followed by server url; for example, "u1" on "srv" is
        // stored under "u1srv".
        dictChannel[gameController.CurrentUserData.user_info.username + gameController.CurrentUserData.server_info.url] = gameController.CurrentUserChannels;
        DataHandler.SaveUsers_ChannelInfo(dictChannel);
        Dictionary<string, FAVDATA> dictData = DataHandler.GetFavInfo();
        // No duplicate check is made here; repeats are kept out only because the add button is
        // hidden while the series is already in the category list.
        gameController.CurrentFavData.FavSeries.Add(gameController.currentAvailableChannel_Stream);
        dictData[gameController.CurrentUserData.user_info.username + gameController.CurrentUserData.server_info.url] = gameController.CurrentFavData;
        DataHandler.SaveFav(dictData);

        AddToFavBtn.gameObject.SetActive(false);
        RemoveToFavBtn.gameObject.SetActive(true);
    }
    void RemoveToFav()
    {
        // Removes every entry with the same series_id from both the category list and FavSeries,
        // then saves each store.
        gameController.CurrentUserChannels.categories_SeriesStream[0].availableChannel_Stream.RemoveAll(o => o.series_id == gameController.currentAvailableChannel_Stream.series_id);
        Dictionary<string, ServerAPIDATA> dictChannel = DataHandler.GetChannelInfo();
        dictChannel[gameController.CurrentUserData.user_info.username + gameController.CurrentUserData.server_info.url] = gameController.CurrentUserChannels;
        DataHandler.SaveUsers_ChannelInfo(dictChannel);
        Dictionary<string, FAVDATA> dictData = DataHandler.GetFavInfo();
        gameController.CurrentFavData.FavSeries.RemoveAll(o => o.series_id == gameController.currentAvailableChannel_Stream.series_id);
        dictData[gameController.CurrentUserData.user_info.username + gameController.CurrentUserData.server_info.url] = gameController.CurrentFavData;
        DataHandler.SaveFav(dictData);

        AddToFavBtn.gameObject.SetActive(true);
        RemoveToFavBtn.gameObject.SetActive(false);
    }

    #endregion
    #region PLAY BUTTON & NEXT BUTTON & PREVIOUS BUTTON
    #region PLAY BUTTON
    public void SetVideo()
    {
        GameController.Instance.objResumePopup.SetActive(false);
        GameController.Instance.umpPlayerObj_Mov.SetActive(true);
        Seriesname_OnVlcPanel.text = GameController.Instance.currentEpisode.title;
        // Re-derives the index from the episode object so that next and previous step from the
        // episode actually playing.
        GameController.Instance.EpisodeIndex = GameController.Instance.CurrentUserChannels.available_episodes.IndexOf(GameController.Instance.currentEpisode);

        // Episodes use the "series" path with their own container extension, for example
        // .../series/user/pass/123.mkv.
        GameController.Instance.UMP_Mov.Path = CreateLiveVideoURL(GameController.Instance.currentEpisode.id, "series", GameController.Instance.currentEpisode.container_extension);
        GameController.Instance.UMP_Mov.Play();
        // Position is set after Play so that playback starts from fltPlayedTime, the resume point.
        GameController.Instance.UMP_Mov.Position = GameController.Instance.fltPlayedTime;
    }
    #endregion

    #region NEXT BUTTON
    public void SetNextVideo()
    {
        // The episode id must parse as an int, or this throws before playback stops.
        GameController.Instance.SaveRecenltWatch("EPISODE", int.Parse(GameController.Instance.currentEpisode.id), GameController.Instance.UMP_Mov.Position);
        GameController.Instance.UMP_Mov.Stop();
        // The index stops at the last episode; with 5 episodes, index 4 stays 4 and the same
        // episode is loaded again.
        if (GameController.Instance.EpisodeIndex < GameController.Instance.CurrentUserChannels.available_episodes.Count - 1)
        {
            GameController.Instance.EpisodeIndex++;
        }
        GameController.Instance.currentEpisode = GameController.Instance.CurrentUserChannels.available_episodes[GameController.Instance.EpisodeIndex];
        SetVideo();
    }
    #endregion

    #region PREVIOUS BUTTON
    public void SetPreviousVideo()
    {
        GameController.Instance.SaveRecenltWatch("EPISODE", int.Parse(GameController.Instance.currentEpisode.id), GameController.Instance.UMP_Mov.Position);
        GameController.Instance.UMP_Mov.Stop();
        // Clamped at 0, so pressing previous on the first episode reloads that episode.
        if (GameController.Instance.EpisodeIndex > 0)
        {
            GameController.Instance.EpisodeIndex--;
        }
        GameController.Instance.currentEpisode = GameController.Instance.CurrentUserChannels.available_episodes[GameController.Instance.EpisodeIndex];
        SetVideo();
    }
    #endregion

    string CreateLiveVideoURL(string streamID, string api, string extension)
    {
        if (GameController.Instance.CurrentUserData.server_info.server_protocol == "http")
        {
            return "http://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID + "." + extension;
        }
        else
        {
            return "https://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID + "." + extension;
        }
    }
    #endregion

    /// <summary>
    /// Called through Invoke one second after Init to hide the shared loader.
    /// </summary>
    void DeativeLoader()
    {
        Loader.Instance.Loaderdeactivation();
    }
}
