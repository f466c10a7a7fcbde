/*
 * Drives an IPTV-style client in a Unity scene: it restores saved settings at start, routes the
 * user between login panels and the dashboard, loads each account's channel, EPG and favourites
 * data from local cache or the API, and controls the movie, live and catch-up players. Settings
 * and flags live in PlayerPrefs, while account, channel, EPG and favourite data go through
 * DataHandler, keyed by username plus server url. The static Instance is set in Awake so the other
 * components can reach this one, and the ScreenHandler, UIController and APIhandler references
 * must be assigned before Start runs. Recent-watch state is shared between CheckRecentWatch,
 * SetRecentWatchTime and SaveRecenltWatch through recMovVal, recEpVal and fltPlayedTime.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using frame8.ScrollRectItemsAdapter;//for libray specific implementations
using System.Net.Security;
using UnityEngine.Networking;
using System.Runtime.InteropServices;

/// <summary>
/// Sits on the same GameObject as ScreenHandler, Language, MovieInformation and SeriesInformation,
/// which it fetches with GetComponent instead of holding references to them.
/// </summary>
public class GameController : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so it can be used from any Start method but not reliably from another
    /// component's Awake.
    /// </summary>
    public static GameController Instance;

    public bool clearPlayerPrefs;
    public UIController UIControllerInstance;
    public APIhandler APIhandlerInstance;
    public ScreenHandler ScreenHandlerInstance;
    #region correct

    /// <summary>
    /// Caps the frame rate at 30 and publishes the singleton before any Start method reads it.
    /// </summary>
    public void Awake()
    {
        Application.targetFrameRate = 30;
        Instance = this;
    }


    /// <summary>
    /// Chooses the start-up flow: true opens the client login panel, false runs the saved-login
    /// logic in LoginUIProcess. Logout also reads it.
    /// </summary>
    public bool blnClientApp = true;
    /// <summary>
    /// Start restores settings in a fixed order: it wipes preferences when no user file exists,
    /// then sets language, auto-update toggles and time format, and only then opens a login screen,
    /// so the UI shows the restored state.
    /// </summary>
    private void Start()
    {
        Screen.fullScreen = false;

        // With no saved users, every PlayerPrefs key is cleared so no login flag, language or user
        // key is left over from a removed data file.
        if (!File.Exists(Application.persistentDataPath + "/USERDATA.bin"))
        {
            
            PlayerPrefs.DeleteAll();
        }       

        // GetInt returns 0 for a missing key, so a fresh install or a stored 0 both run
        // ChangeLanguage before the slider is synced to the stored value.
        if (PlayerPrefs.GetInt("PlayerLanguage") == 0)
        {
            GetComponent<Language>().ChangeLanguage();
        }

        
        GetComponent<Language>().LanguageSlider.value = PlayerPrefs.GetInt("PlayerLanguage");
       

        /************** Autoupdate toggle ***************/
        if (PlayerPrefs.GetInt("PlayerChannelAutoUpdate") == 0)
        {
            // The auto-update flags use 0 for on and 1 for off, so a missing key (read as 0)
            // leaves auto-update on.
            AutoUpdateToggleChannel.isOn = true;
            
        }else if(PlayerPrefs.GetInt("PlayerChannelAutoUpdate") == 1)
        { 
            AutoUpdateToggleChannel.isOn = false;
            
        }
        else
        {
            // Any other stored value is reset to 0 (on); the toggle itself is left as it is until
            // the next start.
            PlayerPrefs.SetInt("PlayerChannelAutoUpdate", 0);
        }

        // Same 0 = on, 1 = off encoding as the channel flag, and same reset for other values.
        if (PlayerPrefs.GetInt("PlayerAutoUpdateEpg") == 0)
        {
            AutoUpdateToggleEpg.isOn = true;
        }
        else if (PlayerPrefs.GetInt("PlayerAutoUpdateEpg") == 1)
        {
            AutoUpdateToggleEpg.isOn = false;
        }
        else
        {
            PlayerPrefs.SetInt("PlayerAutoUpdateEpg", 0);
        }
        /*********************************/

        /*************** Time Format ***************/

        if (string.IsNullOrEmpty(PlayerPrefs.GetString("PlayerTimeFormat")) || PlayerPrefs.GetString("PlayerTimeFormat") == "hh")
        {
            // An empty or missing value means a first run, so "hh" is stored and 12-hour becomes
            // the default.
            if (string.IsNullOrEmpty(PlayerPrefs.GetString("PlayerTimeFormat")))
            {
                PlayerPrefs.SetString("PlayerTimeFormat", "hh");
            }
            // ToggleImg[0] marks the selected option and ToggleImg[1] the unselected one; here
            // 12-hour is selected. Values other than "hh", "HH" or empty change nothing.
            ToggleTimeFormat24.isOn = false;
            ToggleTimeFormat12.isOn = true;
            SpriteTimeFormat12.sprite = ScreenHandlerInstance.ToggleImg[0];
            SpriteTimeFormat24.sprite = ScreenHandlerInstance.ToggleImg[1];
        }
        else if (PlayerPrefs.GetString("PlayerTimeFormat") == "HH")
        {
            ToggleTimeFormat24.isOn = true;
            ToggleTimeFormat12.isOn = false;
            SpriteTimeFormat12.sprite = ScreenHandlerInstance.ToggleImg[1];
            SpriteTimeFormat24.sprite = ScreenHandlerInstance.ToggleImg[0];
        }

        /************************************************************/
        if (blnClientApp)
        {
            // The client flow always shows its own login panel; the stored login flag only
            // pre-ticks the remember checkbox.
            GetComponent<ScreenHandler>().OpenLoginPanelClient();

            if (PlayerPrefs.GetInt("PlayerLoginOnce") == 1)
            {
                UIControllerInstance.toggleCheckbox
                    .GetComponent<Toggle>().isOn = true;

                
            }

            // The listener is added after the checkbox is set from preferences, so that initial
            // assignment does not run OnTargetToggleValueChanged.
            UIControllerInstance.toggleCheckbox.onValueChanged.AddListener(OnTargetToggleValueChanged);
        }
        else
        {
            LoginUIProcess();
        }


        
        
    }

    /// <summary>
    /// Swaps the checkbox's override sprite: check_uncheck[0] when ticked, [1] when cleared.
    /// Nothing happens if the target graphic is not an Image.
    /// </summary>
    void OnTargetToggleValueChanged(bool newValue)
    {
        var image = UIControllerInstance.toggleCheckbox.targetGraphic as Image;
        if (image != null)
        {
            if (newValue)
            {
                image.overrideSprite = UIControllerInstance.check_uncheck[0];
            }
            else
            {
                image.overrideSprite = UIControllerInstance.check_uncheck[1];
            }
        }
    }





    /// <summary>
    /// Decides between login panel and dashboard using the PlayerLoginOnce flag: key absent means
    /// first run, 1 means a remembered login, and any other value shows the login panel.
    /// </summary>
    public void LoginUIProcess()
    {
        // First run: the flag is created as 0 so later calls skip this branch and go to the plain
        // login path.
        if (!PlayerPrefs.HasKey("PlayerLoginOnce"))
        {
           
            GetComponent<ScreenHandler>().OpenLoginPanel();

            UIControllerInstance.ManageUserVisiablity(false);

            PlayerPrefs.SetInt("PlayerLoginOnce", 0);

            return;
        }


        if (PlayerPrefs.GetInt("PlayerLoginOnce") == 1)
        {
            // A remembered login only counts if stored users remain; with an empty user list the
            // flag drops back to 0 and the login panel opens.
            if (DataHandler.GetUsersdata().Count > 0)
            {
                GetComponent<ScreenHandler>().LoginSuccessful();
                UIControllerInstance.ManageUserVisiablity(true);
            }
            else
            {
                
                GetComponent<ScreenHandler>().OpenLoginPanel();
                PlayerPrefs.SetInt("PlayerLoginOnce", 0);
                UIControllerInstance.ManageUserVisiablity(false);
            }
        }
        else
        {
            
            GetComponent<ScreenHandler>().OpenLoginPanel();
            UIControllerInstance.ManageUserVisiablity(false);
        }
    }

    /// <summary>
    /// Sends a login request only when username, password, link and nickname are all non-empty; the
    /// result comes back through APIhandler, not from this method.
    /// </summary>
    public void LoginUser()
    {
        if (!string.IsNullOrEmpty(UIControllerInstance.UserName()) && !string.IsNullOrEmpty(UIControllerInstance.Password()) && !string.IsNullOrEmpty(UIControllerInstance.Link()) && !string.IsNullOrEmpty(UIControllerInstance.NickName()))
        {
            APIhandlerInstance.Login_Method(UIControllerInstance.UserName(), UIControllerInstance.Password(), UIControllerInstance.Link(), UIControllerInstance.NickName());
        }
        else
        {
            ErrorManager.Instance.showError(FillAllCredential);
        }
    }

    /// <summary>
    /// In the non-client flow, returns to the user list when at least one saved user remains, and
    /// otherwise follows LoginUIProcess; the client flow always reopens the client login panel.
    /// </summary>
    public void Logout()
    {
        if (!blnClientApp)
        {
            if(DataHandler.GetUsersdata().Count > 0)
                GetComponent<ScreenHandler>().LoginSuccessful();
            else
                LoginUIProcess();
        }
        else
        {
            GetComponent<ScreenHandler>().OpenLoginPanelClient();
        }
    }
    #endregion

    #region LoginPanel


    /// <summary>
    /// Account data for the user whose channels are loaded; GetChannels fills it, and later methods
    /// read username and server url from it to build storage keys.
    /// </summary>
    [HideInInspector]
    public USERDATA CurrentUserData;

    /// <summary>
    /// Parameterless signal used for the login and movie or series info events below.
    /// </summary>
    public delegate void GameHandler();
    public event GameHandler LoginSuccessful;

    public delegate void UserDelete(USERDATA userdata);
    public event UserDelete DeleteUserSuccessful;

    /// <summary>
    /// Removes the user named by currentDeleteUser from the stored user dictionary and saves the
    /// result, with the loader shown during the work.
    /// </summary>
    public void Delete()
    {
        Loader.Instance.LoaderActivation();

        Dictionary<string, USERDATA> userdata = DataHandler.GetUsersdata();
        // Dictionary.Remove returns false for a key that is absent, so deleting an unknown user
        // still saves an unchanged dictionary; a null key would throw.
        userdata.Remove(currentDeleteUser);
        DataHandler.SaveUsersdata(userdata);




        // When users are left, the dashboard or user list comes back; when the last one is
        // removed, the login flow decides what to show.
        if (userdata.Count > 0)
        {
            GetComponent<ScreenHandler>().LoginSuccessful();
        }
        else
        {
            LoginUIProcess();
        }

        Loader.Instance.Loaderdeactivation(1);
    }

    #endregion

    #region Channels

    /// <summary>
    /// Channel, movie and series data for the current account, loaded from cache or replaced by an
    /// API fetch in GetChannels.
    /// </summary>
    [HideInInspector]
    public ServerAPIDATA CurrentUserChannels;

    [HideInInspector]
    public Categories CurrentCategories;
    [HideInInspector]
    public AvailableChannel currentAvailableChannel;
    [HideInInspector]
    public AvailableChannel_Stream currentAvailableChannel_Stream;
    [HideInInspector]
    public Episode currentEpisode;

    /// <summary>
    /// Player-related strings filled elsewhere.
    /// </summary>
    public string LiveVideoPlayAPI;
    public string LiveVideoPlayLink;




    //Make LivetvScreen Funscreen

    public bool funscreen_Live;

    //Make MovieScreen Funscreen
    public bool funscreen_Mov;

    /// <summary>
    /// Full-screen state for each of the three players; Update and ToggleFullScreen read and flip
    /// these.
    /// </summary>
    public bool funscreen_Cat;

    [HideInInspector]
    public Movie_INFO currentMovieInfo;


    /// <summary>
    /// Key passed to Dictionary.Remove in Delete, so it must match a key of the stored user
    /// dictionary.
    /// </summary>
    public string currentDeleteUser;
    public GameObject logout;

    /// <summary>
    /// Positions in the current lists, for use by the list and player screens.
    /// </summary>
    public int channelIndex;
    public int MovieIndex;
    public int EpisodeIndex;

    #endregion

    /// <summary>
    /// Loads one account's data into the dashboard. When not refreshing it uses the cached channel
    /// file if one exists for the account, and otherwise clears caches and asks the API; a refresh
    /// always clears the channel cache and refetches but leaves the EPG cache alone.
    /// </summary>
    public void GetChannels(string username, string URL, bool isRefresh)
    {
        Loader.Instance.LoaderActivation();

        GetComponent<ScreenHandler>().ShowDashBoard();

        // TryGetValue leaves CurrentUserData at its default when the username is not a stored key,
        // so the next lines assume the account exists.
        DataHandler.GetUsersdata().TryGetValue(username, out CurrentUserData);

        UIControllerInstance.SetLoggedIn(CurrentUserData.user_info.nickName);
        UIControllerInstance.SetExpDate(CurrentUserData.user_info.exp_date);

        //Fav
        CurrentFavData = DataHandler.GetFavData(CurrentUserData.user_info.username + CurrentUserData.server_info.url);
        // NullFavData is the fallback when the account has no stored favourites, so later code can
        // read CurrentFavData's lists without a null check.
        if (CurrentFavData == null)
        {
            CurrentFavData = NullFavData;
        }
        //Fav

        if (!isRefresh)
        {
            if (DataHandler.GetChannelInfo(CurrentUserData.user_info.username + CurrentUserData.server_info.url) != null)
            {
                // With cached data, the loader is hidden 1.5 seconds later by
                // GetChannelfromLocally rather than by an API callback.
                this.Invoke(nameof(GetChannelfromLocally), 1.5f);


                #region Channel API
                CurrentUserChannels = DataHandler.GetChannelInfo(CurrentUserData.user_info.username + CurrentUserData.server_info.url);
                #endregion


                
                #region EPG API
                // The EPG is read only when its file exists, and the "update" texts are shown;
                // without the file the in-memory programme list is emptied and the "install" texts
                // are used.
                if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
                {
                    CurrentEPGData = DataHandler.GetEpgData(CurrentUserData.user_info.username + CurrentUserData.server_info.url);

                    UIControllerInstance.EpgRefreshTextDashbord.text = DashboardEpgTextUpdate;
                    UIControllerInstance.EpgRefreshText.text = EpgPopupTextUpdate;
                    UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = EpgMenuTextUpdate;
                    UIControllerInstance.EpgRefreshTextWithSort.text = EpgMenuTextUpdate;
                }
                else
                {
                    CurrentEPGData.epgProgramme.Clear();

                    UIControllerInstance.EpgRefreshTextDashbord.text = DashboardEpgText;
                    UIControllerInstance.EpgRefreshText.text = EpgPopupText;
                    UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = EpgMenuText;
                    UIControllerInstance.EpgRefreshTextWithSort.text = EpgMenuText;

                }

                #endregion




                #region Data for other Filters
                // Keeps the full live categories, movies and series so filtered views can be
                // rebuilt from them later.
                Default_categories_LiveStream = CurrentUserChannels.categories_LiveStream;
                Default_availableMovies = CurrentUserChannels.available_channele_Movie;
                Default_availableSeries = CurrentUserChannels.available_channels_SeriesStream;
                #endregion
            }
            else
            {
                // No cached channels for this account: the channel file with its images and the
                // EPG file are removed before the fresh fetch, so old data from another account is
                // not shown.
                DeleteServerAPIBinFile();

                //Epg erase
                DeleteEpgBinFile();


                UIControllerInstance.EpgRefreshTextDashbord.text = DashboardEpgText;
                UIControllerInstance.EpgRefreshText.text = EpgPopupText;
                UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = EpgMenuText;
                UIControllerInstance.EpgRefreshTextWithSort.text = EpgMenuText;
                CurrentEPGData.epgProgramme.Clear();


                APIhandlerInstance.GetUserChannels(CurrentUserData.user_info.username, CurrentUserData.user_info.password, URL);
            }
            // The parental-control check runs only on a normal load, not on a refresh.
            StartCoroutine(CheckParental());
        }
        else
        {
            // Refresh path: no EPG reset and no parental check, just a new fetch.
            DeleteServerAPIBinFile();
            APIhandlerInstance.GetUserChannels(CurrentUserData.user_info.username, CurrentUserData.user_info.password, URL);
        }

    }


    /// <summary>
    /// Waits frame by frame until the loader object is inactive, then opens the parental-control
    /// panel if PlayerPrefs has no key equal to username plus server url.
    /// </summary>
    IEnumerator CheckParental()
    {
        

        while (Loader.Instance.LoaderObj.activeInHierarchy)
        {
            yield return null;
        }

        // The key is the same username plus url combination used for the account's channel and
        // favourite data.
        if (!PlayerPrefs.HasKey(CurrentUserData.user_info.username + CurrentUserData.server_info.url))
        {
            Instance.UIControllerInstance.ParentalControlPanel.SetActive(true);
            Instance.UIControllerInstance.inputPatentalPass.ActivateInputField();
        }
    }

    /// <summary>
    /// Deletes the channel cache file and, only when that file existed, every file in the top level
    /// of persistentDataPath whose extension ends in .png or .jpg.
    /// </summary>
    public void DeleteServerAPIBinFile()
    {
        string path = Application.persistentDataPath;

        if (File.Exists(path + "/USERCHANNELDATA.bin"))
        {
            // If file found, delete it  
            File.Delete(path + "/USERCHANNELDATA.bin");

            DirectoryInfo dir = new DirectoryInfo(path);

            foreach (FileInfo fi in dir.GetFiles())
            {
                // FileInfo.Extension includes the dot, for example ".png". GetFiles without
                // options does not enter subfolders.
                if (fi.Extension.EndsWith(".png") || fi.Extension.EndsWith(".jpg"))
                {
                    fi.Delete();
                }
            }

        }
    }

    /// <summary>
    /// Deletes the EPG cache file when it exists; nothing happens when it is absent.
    /// </summary>
    public void DeleteEpgBinFile()
    {
        string path = Application.persistentDataPath;

        if (File.Exists(path + "/EPGDATA.bin"))
        {
            // If file found, delete it  
            File.Delete(path + "/EPGDATA.bin");

        }
    }



    /// <summary>
    /// Invoked after a delay from GetChannels to hide the loader when data came from local cache.
    /// </summary>
    void GetChannelfromLocally()
    {
        Loader.Instance.Loaderdeactivation();
    }

    #region Events Call

    /// <summary>
    /// The raise methods invoke their event only when at least one handler is subscribed, so
    /// calling them with no listeners is harmless.
    /// </summary>
    public void Call_LoginSuccessful()
    {

        if (LoginSuccessful != null)
        {
            LoginSuccessful();
        }
    }

    public void Call_MovieInfoGetSuccesFully()
    {
        if (MovieInfoGetSuccesFully != null)
        {
            MovieInfoGetSuccesFully();
        }
    }

    public void Call_SeriesInfoGetSuccesFully()
    {
        if (SeiesInfoGetSuccessFully != null)
        {
            SeiesInfoGetSuccessFully();
        }
    }
    #endregion



    public void OpenChannels()
    {

    }

    public void Quit()
    {
        Application.Quit();
    }



    #region Menu Options

    /// <summary>
    /// Thin pass-throughs that let UI elements holding this component open list panels on
    /// ScreenHandler.
    /// </summary>
    public void OpenChannelListPanel(Categories catergory)
    {
        ScreenHandlerInstance.OpenChannelListPanel(catergory);
    }
    public void OpenMovieListPanel(Categories catergory, IPTVScroolView_MovieCategory iptv, TypeOfChannels typeOfChannels)
    {
        ScreenHandlerInstance.OpenMovieListPanel(catergory, iptv, typeOfChannels);
    }




    #endregion


    #region Movies


    #region MovieInformation
    /// <summary>
    /// Shows the loader, stops ScreenHandler's running coroutines, then starts the movie info
    /// request on APIhandler. The coroutine runs on APIhandler, so stopping ScreenHandler's
    /// coroutines does not cancel it.
    /// </summary>
    public void CallMovieInfo(string streamId)
    {

        Loader.Instance.LoaderActivation();

        ScreenHandlerInstance.StopAllCoroutines();

        APIhandlerInstance.StartCoroutine(APIhandlerInstance.Movie_Info(streamId));
    }
    /// <summary>
    /// Raised through Call_MovieInfoGetSuccesFully and Call_SeriesInfoGetSuccesFully.
    /// </summary>
    public event GameHandler MovieInfoGetSuccesFully;
    public event GameHandler SeiesInfoGetSuccessFully;
    #endregion

    #endregion

    #region Series

    /// <summary>
    /// Empties the current episode and season lists before asking the API for the selected series,
    /// so data from the last series is not mixed with the new one.
    /// </summary>
    public void CallSeriesInfo()
    {
        ScreenHandlerInstance.StopAllCoroutines();
        Instance.CurrentUserChannels.available_episodes.Clear();
        Instance.CurrentUserChannels.categories_Seasons.Clear();
        // Uses the series_id of currentAvailableChannel_Stream, so that must be set before this
        // call.
        FindObjectOfType<APIhandler>().CallGetSeries_Channel(currentAvailableChannel_Stream.series_id.ToString(), false);
        Loader.Instance.LoaderActivation();
    }




    public void CallSeasonList(bool isEpisode)
    {
        ScreenHandlerInstance.CallCreateEpisodeListPanel(isEpisode);
    }

    #endregion
    #region Other

    /// <summary>
    /// Unfiltered copies of the loaded lists; GetChannels sets the live categories, movies and
    /// series from the channel data.
    /// </summary>
    [HideInInspector]
    public List<Categories> Default_categories_LiveStream;
    [HideInInspector]
    public List<AvailableChannel> Default_availableChannel;
    [HideInInspector]
    public List<AvailableChannel> Default_availableMovies;
    [HideInInspector]
    public List<AvailableChannel_Stream> Default_availableSeries;
    [HideInInspector]
    public List<Episode> Default_availableEpisode;
    [HideInInspector]
    public List<programme> EpgPrograme;

    /// <summary>
    /// Programme data for the current account; GetChannels either loads it or clears its programme
    /// list, so it must already be non-null.
    /// </summary>
    [HideInInspector]
    public EPGDATA CurrentEPGData;
    [HideInInspector]
    public FAVDATA CurrentFavData;
    /// <summary>
    /// Empty favourites object used when an account has no stored favourites.
    /// </summary>
    [HideInInspector]
    public FAVDATA NullFavData;
    #endregion


    #region Univercial / Live tv Controls

    /// <summary>
    /// Escape leaves full screen for the first active player in the order live, movie, catch-up;
    /// only when no full-screen flag is set does it open the exit popup. If a flag is set but none
    /// of the players is active, the key does nothing.
    /// </summary>
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (funscreen_Mov == true || funscreen_Live == true || funscreen_Cat == true)
            {
                if (umpPlayerObj_Live.activeInHierarchy)
                    ToggleFullScreen("Live");
                else if (umpPlayerObj_Mov.activeInHierarchy)
                    ToggleFullScreen("Movie");
                else if (umpPlayerObj_Cat.activeInHierarchy)
                    ToggleFullScreen("Catchup");
            }
            else
            {
                Instance.ScreenHandlerInstance.ExitPopup.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Flips the full-screen flag for the named player and passes the new state with its image and
    /// panel transforms to UIController. Strings other than "Live", "Movie" and "Catchup" do
    /// nothing.
    /// </summary>
    public void ToggleFullScreen(string typeOfplayer)
    {
        switch (typeOfplayer)
        {
            case "Live":
                funscreen_Live = !funscreen_Live;
                UIControllerInstance.PlayToFullScreenToggle(funscreen_Live, umpRawImage_Live.GetComponent<RectTransform>(), RawPanel_Live.GetComponent<RectTransform>(), typeOfplayer);
                break;
            case "Movie":
                funscreen_Mov = !funscreen_Mov;
                UIControllerInstance.PlayToFullScreenToggle(funscreen_Mov, umpRawImage_Mov.GetComponent<RectTransform>(), RawPanel_Mov.GetComponent<RectTransform>(), typeOfplayer);
                break;
            case "Catchup":
                funscreen_Cat = !funscreen_Cat;
                UIControllerInstance.PlayToFullScreenToggle(funscreen_Cat, umpRawImage_Cat.GetComponent<RectTransform>(), RawPanel_Cat.GetComponent<RectTransform>(), typeOfplayer);
                break;
        }
    }

    /// <summary>
    /// Chooses the series or movie player from the current panel heading; any other heading does
    /// nothing. PlayPreviousVideo follows the same rule.
    /// </summary>
    public void PlayNextVideo()
    {
        if (ScreenHandlerInstance.strPanelHeading == "EPISODE")
        {
            
            SeriesInformation.Instance.SetNextVideo();
        }
        else if (ScreenHandlerInstance.strPanelHeading == "MOVIES")
        {
            
            MovieInformation.Instance.SetNextVideo();
        }
    }

    public void PlayPreviousVideo()
    {
        if (ScreenHandlerInstance.strPanelHeading == "EPISODE")
        {
            SeriesInformation.Instance.SetPreviousVideo();
        }
        else if (ScreenHandlerInstance.strPanelHeading == "MOVIES")
        {
            
            MovieInformation.Instance.SetPreviousVideo();
        }
    }

    /// <summary>
    /// Calls Win32 ShowWindow with 2 (SW_SHOWMINIMIZED) on the active window.
    /// </summary>
    public void MinimizeApplication()
    {
        ShowWindow(GetActiveWindow(), 2);
    }

    public void CloseApplication()
    {
        Application.Quit();
    }

    public void ComingSoon()
    {
        ErrorManager.Instance.showError(Instance.ItsComingSoon);
    }

    /// <summary>
    /// Sets the checkbox sprite from its current state.
    /// </summary>
    public void checkUncheck()
    {
        if (UIControllerInstance.toggleCheckbox.GetComponent<Toggle>().isOn)
        {
            UIControllerInstance.toggleCheckbox.GetComponent<Image>().sprite = UIControllerInstance.check_uncheck[1];
        }
        else
        {
            UIControllerInstance.toggleCheckbox.GetComponent<Image>().sprite = UIControllerInstance.check_uncheck[0];
        }
    }


    #endregion


    //Media Control
    [Header("MOVIES")]
    #region MOVIES
    public UniversalMediaPlayer UMP_Mov;

    /// <summary>
    /// Player object, raw image and panel for the movie player; ToggleFullScreen resizes the image
    /// and panel and Update checks the player object's active state.
    /// </summary>
    public GameObject umpPlayerObj_Mov;
    public GameObject umpRawImage_Mov;

    public GameObject RawPanel_Mov;


    /// <summary>
    /// Time labels and slider for the movie player.
    /// </summary>
    [SerializeField]
    public Text MediaPlayedTime;
    [SerializeField]
    public Text MediaTotalTime;
    [SerializeField]
    public Slider MedaiSlider;

    #endregion

    #region LIVE
    [Header("LIVE")]
    public UniversalMediaPlayer UMP_Live;

    public GameObject umpPlayerObj_Live;
    public GameObject umpRawImage_Live;

    public GameObject RawPanel_Live;
    #endregion


    #region CATCHUP
    [Header("CATCHUP")]
    public UniversalMediaPlayer UMP_Cat;

    public GameObject umpPlayerObj_Cat;
    public GameObject umpRawImage_Cat;

    public GameObject RawPanel_Cat;

    [SerializeField]
    public Text MediaPlayedTimeCat;
    [SerializeField]
    public Text MediaTotalTimeCat;
    [SerializeField]
    public Slider MedaiSliderCat;

    #endregion


    #region ProjectSpeciificTesting

    [HideInInspector]
    public bool blnMovieInfo;

    /// <summary>
    /// Catch-up item chosen on the catch-up screens.
    /// </summary>
    [HideInInspector]
    public CATCHUPDATA currentCatchupData;


    #region default Text
    /// <summary>
    /// Localised EPG texts: the plain set is shown when no EPG cache exists, and the "Update" set
    /// when one does.
    /// </summary>
    [HideInInspector]
    public string DashboardEpgText;
    [HideInInspector]
    public string EpgPopupMsg;
    [HideInInspector]
    public string EpgPopupText;
    [HideInInspector]
    public string EpgMenuText;

    [HideInInspector]
    public string DashboardEpgTextUpdate;
    [HideInInspector]
    public string EpgPopupMsgUpdate;
    [HideInInspector]
    public string EpgPopupTextUpdate;
    public string EpgMenuTextUpdate;

    public string MoviesHeading;
    public string SeriesHeading;
    public string EpisodeHeading;
    public string LoginInvalidUserPass;
    public string LoginAccountStatusExpired;
    public string LoginUserAdded;
    public string MovieSeriesSuccess;
    public string ExitFullScreen;
    public string FillAllCredential;
    public string ItsComingSoon;
    public string LiveTvHeading;
    public string LoggedIn;
    public string Expiration;
    public string EpgStartTime;
    public string EpgEndTime;
    public string EpgTitle;
    public string EpgDesc;
    public string LoaderOldText;
    public string OldLoader;
    
    public string LoaderEpgTextInstall;
    public string LoaderEpgTextUpdate;

    /// <summary>
    /// Toggles for the auto-update and time-format settings, read and written in Start and the
    /// setting handlers below.
    /// </summary>
    public bool IsUpdationCompleted;

    public Toggle AutoUpdateToggleChannel;
    public Toggle AutoUpdateToggleEpg;

    public Toggle ToggleTimeFormat12;
    public Image SpriteTimeFormat12;

    public Toggle ToggleTimeFormat24;
    public Image SpriteTimeFormat24;

    public string EpgPanelBtnInstallEpg;
    public string EpgPanelBtnUpdateEpg;
    #endregion



    #region Settings
    #region Function Stream Format
    /// <summary>
    /// Radio-style choices for the stream format: toggle 1 is the default (empty) choice, toggle 2
    /// ".ts", toggle 3 ".m3u8".
    /// </summary>
    [SerializeField]
    Toggle StreamFormatToggle1;
    [SerializeField]
    Toggle StreamFormatToggle2;
    [SerializeField]
    Toggle StreamFormatToggle3;
    #endregion

    /// <summary>
    /// Version label references.
    /// </summary>
    [SerializeField]
    private Text[] VersionText;
    [SerializeField]
    private GameObject[] objVersionText;
    #endregion
    
    #region Taking 

    /// <summary>
    /// Popup that asks whether to resume or restart a movie or episode that has a saved position.
    /// </summary>
    [SerializeField]
    public GameObject objResumePopup;
    [SerializeField]
    public Text PopupMovieText;
    /// <summary>
    /// Start position passed to the player; SetRecentWatchTime sets it before playback and
    /// SaveRecenltWatch resets it to 0.
    /// </summary>
    [HideInInspector]
    public float fltPlayedTime = 0f;
    /// <summary>
    /// Position read from the movie player when leaving playback, then saved as the recent-watch
    /// time.
    /// </summary>
    [HideInInspector]
    public float fltPlayedTimeBack = 0f;
    /// <summary>
    /// Resume records found by CheckRecentWatch and later read by SetRecentWatchTime, so
    /// CheckRecentWatch must run first.
    /// </summary>
    [HideInInspector]
    RecentWatchMovies recMovVal;
    [HideInInspector]
    RecentWatchEpisode recEpVal;

    /// <summary>
    /// UI state flags for the list and episode screens.
    /// </summary>
    [HideInInspector]
    public bool blnMore;
    [HideInInspector]
    public bool blnOnEpisodeClick;

    #endregion

    #region Win32
    /// <summary>
    /// Win32 imports used by MinimizeApplication.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

    [DllImport("user32.dll")]
    private static extern IntPtr GetActiveWindow();
    #endregion
    #endregion

    #region UpdatedFunctions
    #region UPDATEMOVIELIVESERIES

    /// <summary>
    /// Refetches channels for the current account by running GetChannels in refresh mode with a URL
    /// built from the stored server info.
    /// </summary>
    public void UpdateMovieLiveSeries()
    {
        Instance.GetChannels(CurrentUserData.user_info.username + CurrentUserData.server_info.url, CreateClientUrl(), true);
    }

    string CreateClientUrl()
    {
        if (CurrentUserData.server_info.server_protocol == "http")
        {
            return "http://" + CurrentUserData.server_info.url + ":" + CurrentUserData.server_info.port;
        }
        else
        {
            return "https://" + CurrentUserData.server_info.url + ":" + CurrentUserData.server_info.port;
        }
    }
    #endregion
    #region AUTOUPDATECHANNELS
    /// <summary>
    /// Writes the toggle using the inverted encoding read in Start: on stores 0, off stores 1.
    /// </summary>
    public void SetAutoUpdateChannels()
    {
        if (AutoUpdateToggleChannel.isOn)
        {
            PlayerPrefs.SetInt("PlayerChannelAutoUpdate", 0);
        }
        else
        {
            PlayerPrefs.SetInt("PlayerChannelAutoUpdate", 1);
        }
    }
    #endregion

    #region AUTOUPDATEEPG
    /// <summary>
    /// Same inverted 0 = on, 1 = off encoding for the EPG flag.
    /// </summary>
    public void SetAutoUpdateEpg()
    {
        if (AutoUpdateToggleEpg.isOn)
        {
            PlayerPrefs.SetInt("PlayerAutoUpdateEpg", 0);
        }
        else
        {
            PlayerPrefs.SetInt("PlayerAutoUpdateEpg", 1);
        }
    }
    #endregion

    #region TIMEFORMATTOGGLE
    /// <summary>
    /// Acts only when the 12-hour toggle turns on: stores "hh", clears the 24-hour toggle and swaps
    /// the sprites. Turning it off stores nothing, so one of the two formats stays stored.
    /// </summary>
    public void SetTimeFormat12()
    {
        if (ToggleTimeFormat12.isOn)
        {
            PlayerPrefs.SetString("PlayerTimeFormat", "hh");
            ToggleTimeFormat24.isOn = false;

            SpriteTimeFormat12.sprite = ScreenHandlerInstance.ToggleImg[0];
            SpriteTimeFormat24.sprite = ScreenHandlerInstance.ToggleImg[1];
        }
    }

    /// <summary>
    /// Mirror of SetTimeFormat12 for "HH".
    /// </summary>
    public void SetTimeFormat24()
    {
        if (ToggleTimeFormat24.isOn)
        {
            PlayerPrefs.SetString("PlayerTimeFormat", "HH");
            ToggleTimeFormat12.isOn = false;

            SpriteTimeFormat12.sprite = ScreenHandlerInstance.ToggleImg[1];
            SpriteTimeFormat24.sprite = ScreenHandlerInstance.ToggleImg[0];
        }

    }
    #endregion

    #region STREAMFORMAT
    /// <summary>
    /// Removes the stream-format listeners when settings close, so later changes to those toggles
    /// no longer write preferences.
    /// </summary>
    public void OnCloseSettings()
    {

        //Function Stream Format
        StreamFormatToggle1.onValueChanged.RemoveAllListeners();
        StreamFormatToggle2.onValueChanged.RemoveAllListeners();
        StreamFormatToggle3.onValueChanged.RemoveAllListeners();
    }


    /// <summary>
    /// Selects the toggle that matches the stored format, then attaches SetStreamFormat. Listeners
    /// are attached after the toggles are set, so restoring the UI does not write the preference
    /// again.
    /// </summary>
    public void IntStreamFormat()
    {
        // An empty or missing value selects toggle 1; a stored value other than ".ts" or ".m3u8"
        // leaves all toggles as they are.
        if (string.IsNullOrEmpty(PlayerPrefs.GetString("PlayerSteamFormat")))
        {
            StreamFormatToggle1.isOn = true;
        }
        else if (PlayerPrefs.GetString("PlayerSteamFormat") == ".ts")
        {
            StreamFormatToggle2.isOn = true;
        }
        else if (PlayerPrefs.GetString("PlayerSteamFormat") == ".m3u8")
        {
            StreamFormatToggle3.isOn = true;
        }

        //Function Stream Format
        StreamFormatToggle1.onValueChanged.RemoveAllListeners();
        // Listeners are removed before each is added, so opening settings more than once does not
        // stack handlers.
        StreamFormatToggle1.onValueChanged.AddListener(SetStreamFormat);
        StreamFormatToggle2.onValueChanged.RemoveAllListeners();
        StreamFormatToggle2.onValueChanged.AddListener(SetStreamFormat);
        StreamFormatToggle3.onValueChanged.RemoveAllListeners();
        StreamFormatToggle3.onValueChanged.AddListener(SetStreamFormat);
    }

    /// <summary>
    /// Ignores its argument and stores the format of the first toggle that is on, checked in the
    /// order 1, 2, 3; when none is on, nothing is written.
    /// </summary>
    void SetStreamFormat(bool arg0)
    {
        if (StreamFormatToggle1.isOn)
        {
            PlayerPrefs.SetString("PlayerSteamFormat", null);
        }
        else if (StreamFormatToggle2.isOn)
        {
            PlayerPrefs.SetString("PlayerSteamFormat", ".ts");
        }
        else if (StreamFormatToggle3.isOn)
        {
            PlayerPrefs.SetString("PlayerSteamFormat", ".m3u8");
        }

    }
    #endregion

    #region MOVIERESUMEWATCH
    /// <summary>
    /// Saves the movie player's position as recent-watch time for the current movie or episode,
    /// chosen by the panel heading. The position is read from UMP_Mov in both cases.
    /// </summary>
    public void CallSaveRecentWatchOnBack()
    {
        fltPlayedTimeBack = UMP_Mov.Position;
        if (ScreenHandlerInstance.strPanelHeading == "MOVIES")
        {
            SaveRecenltWatch(ScreenHandlerInstance.strPanelHeading, currentAvailableChannel.stream_id, fltPlayedTimeBack);
        }
        else if (ScreenHandlerInstance.strPanelHeading == "EPISODE")
        {
            // int.Parse throws FormatException if the episode id is not numeric.
            SaveRecenltWatch(ScreenHandlerInstance.strPanelHeading, int.Parse(currentEpisode.id), fltPlayedTimeBack);
        }
    }

    /// <summary>
    /// Records or updates the resume time for one stream id in the account's favourites and saves
    /// all favourites. A time of 0 or less saves nothing, but fltPlayedTime is reset either way.
    /// </summary>
    public void SaveRecenltWatch(string type, int StreamID, float playeTime)
    {
        if (playeTime > 0)
        {
            // The stored favourites of all accounts are loaded so the save writes every account
            // back, with the current account's entry created from CurrentFavData if it is missing.
            Dictionary<string, FAVDATA> userdata = DataHandler.GetFavInfo();
            if (!userdata.ContainsKey(CurrentUserData.user_info.username + CurrentUserData.server_info.url))
            {
                userdata[CurrentUserData.user_info.username + CurrentUserData.server_info.url] = CurrentFavData;
            }

            if (type == "EPISODE")
            {
                // An existing record for the stream id has its time replaced; otherwise a new
                // record is added to CurrentFavData, which is then stored under the account key.
                RecentWatchEpisode items = userdata[CurrentUserData.user_info.username + CurrentUserData.server_info.url].RecentWatchEpisode.Find(o => o.SeriesStreamid == StreamID);


                if (items != null)
                {
                    items.Seriestime = playeTime;
                }
                else
                {
                    RecentWatchEpisode newItem = new RecentWatchEpisode();
                    newItem.SeriesStreamid = StreamID;
                    newItem.Seriestime = playeTime;

                    CurrentFavData.RecentWatchEpisode.Add(newItem);
                    userdata[CurrentUserData.user_info.username + CurrentUserData.server_info.url] = CurrentFavData;
                }



                // Once a position is saved, the play button shows "Resume" for the next play.
                GetComponent<SeriesInformation>().PlayButton.GetComponentInChildren<Text>(true).text = "Resume";
            }
            else if (type == "MOVIES")
            {
                RecentWatchMovies items = userdata[CurrentUserData.user_info.username + CurrentUserData.server_info.url].RecentWatchMovies.Find(o => o.MovieStreamid == StreamID);

                if (items != null)
                    items.Movietime = playeTime;
                else
                {
                    RecentWatchMovies newItem = new RecentWatchMovies();
                    newItem.MovieStreamid = StreamID;
                    newItem.Movietime = playeTime;

                    CurrentFavData.RecentWatchMovies.Add(newItem);
                    userdata[CurrentUserData.user_info.username + CurrentUserData.server_info.url] = CurrentFavData;
                }
                GetComponent<MovieInformation>().play_Btn.GetComponentInChildren<Text>().text = "Resume";
            }

            DataHandler.SaveFav(userdata);
        }

        Instance.fltPlayedTime = 0;
    }


    /// <summary>
    /// Reloads favourites, then either shows the resume popup when the current movie or episode has
    /// a saved record, or starts playback at once. With the popup shown, playback waits for
    /// SetRecentWatchTime.
    /// </summary>
    public void CheckRecentWatch(string type)
    {
        CurrentFavData = DataHandler.GetFavData(CurrentUserData.user_info.username + CurrentUserData.server_info.url);
        if (CurrentFavData == null)
        {
            CurrentFavData = NullFavData;
        }

        if (type == "MOVIES")
        {
            // Movies match by stream_id of currentAvailableChannel; episodes match by the episode
            // id converted to an integer.
            recMovVal = Instance.CurrentFavData.RecentWatchMovies.Find(o => o.MovieStreamid == Instance.currentAvailableChannel.stream_id);

            if (recMovVal != null)
            {
                objResumePopup.SetActive(true);
                PopupMovieText.text = Instance.currentAvailableChannel.name;

                return;
            }

            GetComponent<MovieInformation>().SetVideo();
        }
        else
        {
            // A null currentEpisode shows the "no episode" error and stops before any lookup.
            if (Instance.currentEpisode == null)
            {
                ErrorManager.Instance.showError(GetComponent<Language>().NoEpisodeFound);

                return;
            }

            recEpVal = Instance.CurrentFavData.RecentWatchEpisode.Find(o => o.SeriesStreamid == Convert.ToInt32(Instance.currentEpisode.id));

            if (recEpVal != null)
            {
                objResumePopup.SetActive(true);
                PopupMovieText.text = Instance.currentEpisode.title;
                return;
            }
            GetComponent<SeriesInformation>().SetVideo();
        }

    }

    /// <summary>
    /// Answer to the resume popup: 1 resumes from the saved time in recMovVal or recEpVal, and any
    /// other value starts from 0. The player is chosen by the panel heading, and other headings do
    /// nothing.
    /// </summary>
    public void SetRecentWatchTime(int intStart)
    {
        if (ScreenHandlerInstance.strPanelHeading == "MOVIES")
        {
            if (intStart == 1)
            {
                Instance.fltPlayedTime = recMovVal.Movietime;
            }
            else
            {
                Instance.fltPlayedTime = 0;
            }
            GetComponent<MovieInformation>().SetVideo();
        }
        else if (ScreenHandlerInstance.strPanelHeading == "EPISODE")
        {
            if (intStart == 1)
            {
                Instance.fltPlayedTime = recEpVal.Seriestime;
            }
            else
            {
                Instance.fltPlayedTime = 0;
            }
            GetComponent<SeriesInformation>().SetVideo();
        }
    }
    #endregion
    #endregion


}
