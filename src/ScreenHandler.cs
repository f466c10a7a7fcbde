/*
 * Drives the screens of an IPTV client from one Unity MonoBehaviour. It switches panels on and off
 * and rebuilds scrolling lists by instantiating prefab templates under layout parents: saved
 * users, live categories and channels, movie, series and episode rows, EPG programmes, catch-up
 * days and programmes, and subtitle and audio tracks. Data comes from the GameController
 * singleton, whose current user, category, channel and sort settings are read here and sometimes
 * reassigned. List building runs in coroutines that yield every few items, so large lists spread
 * over several frames, and StopAllCoroutines is used when leaving a screen. Before category, movie
 * or series lists are built, PlayerPrefs flags and the last update time can send the call into a
 * channel or EPG refresh instead. Many branches test GameObject.Find on panel names, so whichever
 * named object is active acts as the current screen state.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.UI;
using UnityEngine;
using LitJson;
using System;
using frame8.ScrollRectItemsAdapter;
using frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter;
using OneP.Samples;

/// <summary>
/// Needs a GameController component on the same GameObject, fetched in OnEnable, and a UIController
/// reached through GetComponent as well as through GameController.Instance.UIControllerInstance.
/// </summary>
public class ScreenHandler : MonoBehaviour
{
    /// <summary>
    /// True while the list panel shows episodes opened from a series info panel. The back handlers
    /// read it to return to series info instead of the dashboard, and BackMovieListPanelToDeshBoard
    /// clears it when it does so.
    /// </summary>
    public bool blnEpisode;
    /// <summary>
    /// Holds "MOVIES", "SERIES" or "EPISODE" as set by the list builders. Search, sort, sort-icon
    /// and back handlers compare against these exact strings to decide which list to rebuild, and
    /// any other value makes those branches do nothing.
    /// </summary>
    public string strPanelHeading = "";
    /// <summary>
    /// Last live or catch-up channel search result. Both CreateChannelList overloads overwrite it
    /// on every build that has search text.
    /// </summary>
    [HideInInspector] private List<AvailableChannel> AvailableChannelLive = new List<AvailableChannel>();
    /// <summary>
    /// Last filtered movie list. It is written by the movie category builder once per category and
    /// by the grid search, and OpenMovieListPanel shows it instead of a category's own list while
    /// the movie search box has text.
    /// </summary>
    [HideInInspector] private List<AvailableChannel> AvailableChannelMovie = new List<AvailableChannel>();
    /// <summary>
    /// Series counterpart of AvailableChannelMovie, written by the series category builder and the
    /// grid search, and read by OpenMovieListPanel when the search box has text.
    /// </summary>
    [HideInInspector] private List<AvailableChannel_Stream> AvailableChannelSeries = new List<AvailableChannel_Stream>();
    /// <summary>
    /// Episode counterpart of the filtered lists, written by CreateEpisodeList per season when
    /// searching and read by OpenMovieListPanel for the episode type.
    /// </summary>
    [HideInInspector] private List<Episode> AavailableChannelEpisode = new List<Episode>();
    /// <summary>
    /// Catch-up channels of the category being processed. CreateCatchupCategory replaces it with a
    /// new list for each live category, and each catch-up row is handed the list instance made for
    /// its own category.
    /// </summary>
    [HideInInspector] public List<AvailableChannel> availablecatchupChannel = new List<AvailableChannel>();
    #region Pannels
    /// <summary>
    /// Panel roots toggled with SetActive. Showing a screen means switching its panel on and others
    /// off, and several methods find out which screen is open with GameObject.Find on a panel name,
    /// which only returns active objects.
    /// </summary>
    [Header("Panels")]
    [SerializeField] private GameObject loginPanel = null;
    [SerializeField] private GameObject ManageUserPanel = null;
    [SerializeField] public GameObject DashBoardPanel = null;
    [SerializeField] private GameObject CatergoryListPanel = null;
    [SerializeField] private GameObject ChannelListPanel = null;
    [SerializeField] public GameObject MovieListPanel = null;
    [SerializeField] public GameObject MovieListGridPanel = null;
    [SerializeField] private GameObject MovieInfoPanel = null;
    [SerializeField] private GameObject SeriesInfoPanel = null;
    [SerializeField] private GameObject UserInfoPanel = null;
    [SerializeField] private GameObject AboutUsPanel = null;
    [SerializeField] private GameObject ClientLoginPanel = null;
    [SerializeField] private GameObject CatchupCatergoryListPanel = null;
    [SerializeField] public GameObject CatchupChannelListPanel;
    [SerializeField] public GameObject CatchupDateListPanel;
    [SerializeField] public GameObject CatchupListPanel;
    #endregion
    /// <summary>
    /// Fetched in OnEnable from this GameObject and used only to add and remove event handlers; all
    /// other calls go through GameController.Instance.
    /// </summary>
    private GameController gameController;
    #region ManageUserList
    [Header("ManageUserList")]
    public GameObject ManageUserListTemplate;
    public Transform ManageUserList_Parent;
    #endregion
    #region CategoryList
    [Header("CategoryList")]
    public GameObject ChannelTemplate;
    public Transform ChannelList_Parent;
    public GameObject channel_Text;
    [SerializeField] public Text CategoryName;
    #endregion
    #region ChannelList
    [Header("ChannelList")]
    public GameObject ChannelLISTTemplate;
    public Transform ChannelListing_Parent;
    public GameObject channelList_Text;
    /// <summary>
    /// Handle of the running live channel list build, kept so that a new build can stop the
    /// previous one before both add rows under ChannelListing_Parent.
    /// </summary>
    Coroutine channelListCoroutine;
    [SerializeField] public GameObject NoRecordFoundPlayer;
    #endregion
    #region MovieList
    [Header("MovieList")]
    public GameObject MovieListTemplate;
    public Transform MovieList_Parent;
    public Transform Grid_Parent;
    #endregion
    #region SeasonList
    [Header("SeasonList")]
    public GameObject SeasonListTemplate;
    public Transform SeasonList_Parent;
    #endregion
    #region MovieListcategory
    [Header("MovieListcategory")]
    public GameObject MovieListTemplate_category;
    public Transform MovieList_Parent_category;
    public GameObject MovieListCategory_Text;
    #endregion
    #region CatchupCategoryList
    [Header("CatchupCategoryList")]
    public GameObject CatchupChannelTemplate;
    public Transform CatchupChannelList_Parent;
    public GameObject Catchupchannel_Text;
    #endregion
    #region CatchupChannelList
    [Header("CatchupChannelList")]
    public GameObject CatchupChannelLISTTemplate;
    public Transform CatchupChannelListing_Parent;
    public GameObject CatchupchannelList_Text;
    #endregion
    #region CatchupDateList
    [Header("CatchupDateList")]
    public GameObject CatchupDateLISTTemplate;
    public Transform CatchupDateListing_Parent;
    public GameObject CatchupDateList_Text;
    #endregion
    #region CatchupList
    [Header("CatchupList")]
    public GameObject CatchupLISTTemplate;
    public Transform CatchupListing_Parent;
    public GameObject CatchupList_Text;
    #endregion
    #region Userinfo
    [Header("Userinfo")]
    [SerializeField] private Text Username = null, AccountStatus = null, ExpiryDate = null,
        IsTrial = null, ActiveConnection = null, CreatedAt = null, MaxConnection = null;
    #endregion
   #region Time
    [SerializeField] private Text TimeTxt = null, DateTxt = null;
    #endregion
    #region EpgList
    [Header("EpgList")]
    public GameObject EpgPanel;
    public Transform Epg_Parent;
    public GameObject EpgStartTemplate, EpgEndTimeTemplate, EpgTitleTemplate,
        EpgDescTemplate;
    [SerializeField] private Text EpgChannelName = null;
    [SerializeField] public Image EpgChannelImage = null;
    [SerializeField] public Sprite EpgChannelImageBlank = null;
    public Transform Epg_StartImg, Epg_EndImg, Epg_TitleImg, Epg_Descimg;
    public GameObject EpgRecordNotFound;
    public GameObject ObjEpgInstall;
    [SerializeField] private Text btnEpgInstall = null;
    #endregion
    #region Subtitle
    [Header("Subtitle")]
    public GameObject SubtitleTemplate;
    public Transform SubtitleList_Parent;
    public GameObject NoSubtitleFound;
    #endregion
    #region AudioTrack
    [Header("AudioTrack")]
    public GameObject AudioTemplate;
    public Transform AudioList_Parent;
    public GameObject NoAudioFound;
    #endregion
    #region Others
    [Header("Others")]
    [SerializeField] private GameObject RefreshLiveMoviesSeries = null;
    [SerializeField] private GameObject LogoutPopupPanel = null;
    [SerializeField] private GameObject SortingPanel = null;
    [SerializeField] private GameObject SortTopAdded = null;
    [SerializeField] public GameObject ExitPopup=null;
    [SerializeField] public GameObject Menu;
    [HideInInspector] public bool blnMenu;
    [SerializeField] public Dropdown menuDropDown;
    public Sprite[] menuimage;
    [SerializeField] public Image imgDefault;
    [SerializeField] public Image imgAtoZ;
    [SerializeField] public Image imgZtoA;
    [SerializeField] public Image imgTopAdded;
    /// <summary>
    /// Index 0 is the sprite for the chosen sort option and index 1 the sprite for the others;
    /// SortDefault puts index 0 on exactly one image when the saved value matches a known option.
    /// </summary>
    [SerializeField] public Sprite[] ToggleImg;
    [HideInInspector] public string strSort;
    [HideInInspector] public bool blnPageChanged;
    /// <summary>
    /// fonts[1] styles the four EPG column headings and fonts[0] every programme cell, so at least
    /// two entries are needed.
    /// </summary>
    [SerializeField] private Font[] fonts=null;
    /// <summary>
    /// Running index into the movie or series category list while CreateCatergotyList walks past
    /// the two fixed ALL and FAVOURITES rows.
    /// </summary>
    [HideInInspector] public int intCategoryIndex;
    /// <summary>
    /// Last seen width of the category grid; Update recomputes every grid's cell size only when
    /// this width changes, starting from 0 so the first frame always sets them.
    /// </summary>
    private float fltCellSize;
    #endregion
    #region OnEnable/OnDisable
    /// <summary>
    /// Subscribes to GameController's login and info events each time the object is enabled;
    /// OnDisable removes the same handlers, so a disable and re-enable does not register them
    /// twice. The menu starts hidden.
    /// </summary>
    private void OnEnable()
    {
        gameController = GetComponent<GameController>();
        gameController.LoginSuccessful += LoginSuccessful;
        gameController.MovieInfoGetSuccesFully += OpenMovieInfoPanel;
        gameController.SeiesInfoGetSuccessFully += OpenSeriesInfoPanel;
        Menu.SetActive(false);
    }
    /// <summary>
    /// Must mirror OnEnable exactly; removing a handler that was never added has no effect, while a
    /// missing removal would leave the handler firing on a disabled screen.
    /// </summary>
    private void OnDisable()
    {
        gameController.LoginSuccessful -= LoginSuccessful;
        gameController.MovieInfoGetSuccesFully -= OpenMovieInfoPanel;
        gameController.SeiesInfoGetSuccessFully -= OpenSeriesInfoPanel;
    }
    #endregion
    
    #region LoginSuccessful
    /// <summary>
    /// Handler for GameController's LoginSuccessful event. It hides every content panel and, unless
    /// the app runs as a client app, shows the user management panel and rebuilds its rows; the
    /// dashboard itself is not turned on here.
    /// </summary>
    public void LoginSuccessful()
    {
        loginPanel.SetActive(false);
        CatergoryListPanel.SetActive(false);
        ChannelListPanel.SetActive(false);
        MovieListPanel.SetActive(false);
        MovieInfoPanel.SetActive(false);
        SeriesInfoPanel.SetActive(false);
        UserInfoPanel.SetActive(false);
        AboutUsPanel.SetActive(false);
        ClientLoginPanel.SetActive(false);
        MovieListGridPanel.SetActive(false);
        if (!GameController.Instance.blnClientApp)
        {
            ManageUserPanel.SetActive(true);
            StartCoroutine(Genrateuser());
        }
        GameController.Instance.UIControllerInstance.HideSwitchUser();
    }

    /// <summary>
    /// Used when a login is restored from saved data: it shows the dashboard directly without
    /// touching other panels, and hides the switch-user control like LoginSuccessful does.
    /// </summary>
    public void LoginSuccessfulWithRemeberMe()
    {
        DashBoardPanel.SetActive(true);
        GameController.Instance.UIControllerInstance.HideSwitchUser();
    }
    #endregion

    #region Manage User
    /// <summary>
    /// Rebuilds the saved-user list from stored data, so a user entry removed from storage
    /// disappears from the screen.
    /// </summary>
    public void Deleteuser()
    {
        StartCoroutine(Genrateuser());
    }

    /// <summary>
    /// Reads the saved user dictionary, removes the current rows and adds one ManageUser row per
    /// entry, yielding after each so rows appear one per frame. Destroy only takes effect at the
    /// end of the frame, so counting childCount while destroying still visits every old child. An
    /// empty dictionary leaves the list empty.
    /// </summary>
    IEnumerator Genrateuser()
    {
        Dictionary<string, USERDATA> dicUserData = DataHandler.GetUsersdata();
        for (int i = 0; i < ManageUserList_Parent.childCount; i++)
        {
            Destroy(ManageUserList_Parent.GetChild(i).gameObject);
        }

        foreach (var pair in dicUserData)
        {
            GameObject obj = Instantiate(ManageUserListTemplate, ManageUserList_Parent);
            obj.transform.localScale = Vector3.one;
            obj.GetComponent<ManageUser>().Init(pair.Value);
            yield return true;
        }
    }
    #endregion
    #region DashBoard
    /// <summary>
    /// Returns to the dashboard from any screen. StopAllCoroutines halts every list build started
    /// by this component so none keeps adding rows after leaving; then all content panels, both
    /// player objects and the movie search box are hidden.
    /// </summary>
    public void ShowDashBoard()
    {
        StopAllCoroutines();
        loginPanel.SetActive(false);
        ManageUserPanel.SetActive(false);
        CatergoryListPanel.SetActive(false);
        ChannelListPanel.SetActive(false);
        MovieInfoPanel.SetActive(false);
        SeriesInfoPanel.SetActive(false);
        UserInfoPanel.SetActive(false);
        AboutUsPanel.SetActive(false);
        ClientLoginPanel.SetActive(false);
        MovieListPanel.SetActive(false);
        EpgPanel.SetActive(false);
        CatchupCatergoryListPanel.SetActive(false);
        CatchupChannelListPanel.SetActive(false);
        CatchupDateListPanel.SetActive(false);
        CatchupListPanel.SetActive(false);
        GameController.Instance.umpPlayerObj_Mov.SetActive(false);
        GameController.Instance.umpPlayerObj_Live.SetActive(false);
        GameController.Instance.UIControllerInstance.objMovieSearch_InputField.SetActive(false);
        MovieListGridPanel.SetActive(false);
        // Clearing blnMore makes a later BackFromInfoPanel return to list rows rather than to the
        // grid.
        GameController.Instance.blnMore = false;
        DashBoardPanel.SetActive(true);
    }

    /// <summary>
    /// Opens the saved-user screen from the dashboard and hides the login form.
    /// </summary>
    public void OpenManageuser()
    {
        DashBoardPanel.SetActive(false);
        ManageUserPanel.SetActive(true);
        loginPanel.SetActive(false);
    }

    /// <summary>
    /// Opens the login form and hides the dashboard, user management and account panels.
    /// </summary>
    public void OpenLoginPanel()
    {
        DashBoardPanel.SetActive(false);
        ManageUserPanel.SetActive(false);
        UserInfoPanel.SetActive(false);
        loginPanel.SetActive(true);
    }

    /// <summary>
    /// Shows only the client login panel and prefills user name, password and portal index from
    /// PlayerPrefs. Missing keys give an empty string, or portal 0, which selects the first
    /// dropdown entry.
    /// </summary>
    public void OpenLoginPanelClient()
    {
        loginPanel.SetActive(false);
        ManageUserPanel.SetActive(false);
        CatergoryListPanel.SetActive(false);
        ChannelListPanel.SetActive(false);
        MovieInfoPanel.SetActive(false);
        SeriesInfoPanel.SetActive(false);
        UserInfoPanel.SetActive(false);
        AboutUsPanel.SetActive(false);
        MovieListPanel.SetActive(false);
        DashBoardPanel.SetActive(false);
        ClientLoginPanel.SetActive(true);
        GameController.Instance.UIControllerInstance.ClientPassword_InputField.text = PlayerPrefs.GetString("Password");
        GameController.Instance.UIControllerInstance.ClientUserName_InputField.text = PlayerPrefs.GetString("Userid");
        GameController.Instance.UIControllerInstance.multiDnsDropdown.value = PlayerPrefs.GetInt("Portal");
    }
    #endregion

    #region CHANNELHANDLER
    #region SEARCH
    /// <summary>
    /// Runs as the channel search text changes: shows the clear icon only when there is text, then
    /// restarts the live channel list build for the current category so results follow each
    /// keystroke.
    /// </summary>
    public void ShowHideChannelSearchBoxClearIcon()
    {
        if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.ChannelSearch_InputField.text))
        {
            GameController.Instance.UIControllerInstance.objChannelSearchBoxClear.SetActive(true);
        }
        else
        {
            GameController.Instance.UIControllerInstance.objChannelSearchBoxClear.SetActive(false);
        }
        // Stopping the previous build first keeps two coroutines from adding rows under
        // ChannelListing_Parent at the same time.
        if (channelListCoroutine != null) StopCoroutine(channelListCoroutine);
        channelListCoroutine = StartCoroutine(CreateChannelList(GameController.Instance.CurrentCategories));
    }
    /// <summary>
    /// Empties the search, keeps the focus in the field and rebuilds the unfiltered channel list
    /// for the current category.
    /// </summary>
    public void ClearInputFieldChannel()
    {
        GameController.Instance.UIControllerInstance.ChannelSearch_InputField.text = null;
        GameController.Instance.UIControllerInstance.ChannelSearch_InputField.ActivateInputField();
        if (channelListCoroutine != null) StopCoroutine(channelListCoroutine);
        channelListCoroutine = StartCoroutine(CreateChannelList(GameController.Instance.CurrentCategories));
    }
    /// <summary>
    /// Toggles the channel search box. GameObject.Find only returns active objects, so finding
    /// InputFieldChannel means the box is open: its text is cleared and it is hidden. Otherwise it
    /// is shown and focused.
    /// </summary>
    public void ShowHideChannelSearchBox()
    {
        if (GameObject.Find("InputFieldChannel"))
        {
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.ChannelSearch_InputField.text))
            {
                GameController.Instance.UIControllerInstance.ChannelSearch_InputField.text = null;
            }
            GameController.Instance.UIControllerInstance.objChannelSearch_InputField.SetActive(false);
        }
        else
        {
            GameController.Instance.UIControllerInstance.objChannelSearch_InputField.SetActive(true);
            GameController.Instance.UIControllerInstance.ChannelSearch_InputField.ActivateInputField();
        }
    }
    #endregion
    #region BackButton
    /// <summary>
    /// Returns from channels to categories. It first calls the search box toggle, which clears and
    /// hides the box when it is open and opens it otherwise, then shows the category panel.
    /// </summary>
    public void BackFromChannelListPanelToCategorie()
    {
        ShowHideChannelSearchBox();
        DashBoardPanel.SetActive(false);
        ManageUserPanel.SetActive(false);
        loginPanel.SetActive(false);
        CatergoryListPanel.SetActive(true);
        ChannelListPanel.SetActive(false);
    }
    /// <summary>
    /// Returns from the movie list to the category panel and hides the dashboard, user and login
    /// panels.
    /// </summary>
    public void BackTomoviePanelToCategorie()
    {
        DashBoardPanel.SetActive(false);
        ManageUserPanel.SetActive(false);
        loginPanel.SetActive(false);
        CatergoryListPanel.SetActive(true);
        MovieListPanel.SetActive(false);
    }
    #endregion



    #endregion CHANNELHANDLER
    #region MOVIESANDSERIESHANDLAR
    #region SEARCH
    /// <summary>
    /// Same toggle rule as the channel box: an active InputFieldMovie is cleared and hidden,
    /// otherwise the box is shown and given focus.
    /// </summary>
    public void ShowHideMovieSearchBox()
    {
        if (GameObject.Find("InputFieldMovie"))
        {
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.MovieSearch_InputField.text))
            {
                GameController.Instance.UIControllerInstance.MovieSearch_InputField.text = null;
            }
            GameController.Instance.UIControllerInstance.objMovieSearch_InputField.SetActive(false);
        }
        else
        {
            GameController.Instance.UIControllerInstance.objMovieSearch_InputField.SetActive(true);
            GameController.Instance.UIControllerInstance.MovieSearch_InputField.ActivateInputField();
        }
    }
    /// <summary>
    /// On each change of the movie search text, shows the clear icon only when there is text and
    /// re-runs MovieSearch, which rebuilds the rows for the current heading.
    /// </summary>
    public void ShowHideMovieSearchBoxClearIcon()
    {
        if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.MovieSearch_InputField.text))
        {
            GameController.Instance.UIControllerInstance.objMovieSearchBoxClear.SetActive(true);
        }
        else
        {
            GameController.Instance.UIControllerInstance.objMovieSearchBoxClear.SetActive(false);
        }
        MovieSearch();
    }
    /// <summary>
    /// Empties the movie search text and refocuses the field; the list is not rebuilt from this
    /// method itself.
    /// </summary>
    public void ClearInputFieldMovies()
    {
        GameController.Instance.UIControllerInstance.MovieSearch_InputField.text = null;
        GameController.Instance.UIControllerInstance.MovieSearch_InputField.ActivateInputField();
    }


    #region Gridsearch
    /// <summary>
    /// Same toggle rule for the grid search box, keyed on an active object named InputFieldGrid.
    /// </summary>
    public void ShowHideGridSearchBox()
    {
        if (GameObject.Find("InputFieldGrid"))
        {
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.Grid_InputField.text))
            {
                GameController.Instance.UIControllerInstance.Grid_InputField.text = null;
            }
            GameController.Instance.UIControllerInstance.objGrid_InputField.SetActive(false);
        }
        else
        {
            GameController.Instance.UIControllerInstance.objGrid_InputField.SetActive(true);
            GameController.Instance.UIControllerInstance.Grid_InputField.ActivateInputField();
        }
    }
    /// <summary>
    /// Shows the grid clear icon only when there is text and starts SearchGrid to refilter the
    /// infinite grid.
    /// </summary>
    public void ShowHideGridSearchBoxClearIcon()
    {
        if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.Grid_InputField.text))
        {
            GameController.Instance.UIControllerInstance.objGridSearchBoxClear.SetActive(true);
        }
        else
        {
            GameController.Instance.UIControllerInstance.objGridSearchBoxClear.SetActive(false);
        }
        StartCoroutine(SearchGrid());
    }
    /// <summary>
    /// Empties the grid search text and keeps focus in the field.
    /// </summary>
    public void ClearInputFieldGrid()
    {
        GameController.Instance.UIControllerInstance.Grid_InputField.text = null;
        GameController.Instance.UIControllerInstance.Grid_InputField.ActivateInputField();
    }

    /// <summary>
    /// Filters the current category for the grid view. Movies are used when the category has movie
    /// channels, otherwise its series. With search text, names are matched case-insensitively by
    /// substring, so "man" matches "Batman", and the filtered list is handed to the
    /// IPTVMovieInfinity singleton; without text the full list is. The no-record label follows
    /// whether the handed list is empty.
    /// </summary>
    IEnumerator SearchGrid()
    {
        if (GameController.Instance.CurrentCategories.availableChannel.Count > 0)
        {
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.Grid_InputField.text))
            {
                var channel = GameController.Instance.CurrentCategories.availableChannel.Where(x =>
                         x.name.ToLower().Contains(GameController.Instance.UIControllerInstance.Grid_InputField.text.ToLower()));
                AvailableChannelMovie = channel.ToList();
                SingletonMono<IPTVMovieInfinity>.instance.MoviesChannel = AvailableChannelMovie;
                if (AvailableChannelMovie.Count > 0)
                {
                    GameController.Instance.UIControllerInstance.GridNorecordFound.gameObject.SetActive(false);

                }
                else
                {
                    GameController.Instance.UIControllerInstance.GridNorecordFound.gameObject.SetActive(true);
                }
            }
            else
            {
                SingletonMono<IPTVMovieInfinity>.instance.MoviesChannel = GameController.Instance.CurrentCategories.availableChannel;
                if (GameController.Instance.CurrentCategories.availableChannel.Count > 0)
                {
                    GameController.Instance.UIControllerInstance.GridNorecordFound.gameObject.SetActive(false);
                }
                else
                {
                    GameController.Instance.UIControllerInstance.GridNorecordFound.gameObject.SetActive(true);
                }
            }
        }
        else if (GameController.Instance.CurrentCategories.availableChannel_Stream.Count > 0)
        {
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.Grid_InputField.text))
            {
                var TV = GameController.Instance.CurrentCategories.availableChannel_Stream.Where(x =>
                         x.name.ToLower().Contains(GameController.Instance.UIControllerInstance.Grid_InputField.text.ToLower()));
                AvailableChannelSeries = TV.ToList();
                SingletonMono<IPTVMovieInfinity>.instance.Series = AvailableChannelSeries;
                if (AvailableChannelSeries.Count > 0)
                {
                    GameController.Instance.UIControllerInstance.GridNorecordFound.gameObject.SetActive(false);

                }
                else
                {
                    GameController.Instance.UIControllerInstance.GridNorecordFound.gameObject.SetActive(true);
                }
            }
            else
            {
                SingletonMono<IPTVMovieInfinity>.instance.Series = GameController.Instance.CurrentCategories.availableChannel_Stream;
                if (GameController.Instance.CurrentCategories.availableChannel_Stream.Count > 0)
                {
                    GameController.Instance.UIControllerInstance.GridNorecordFound.gameObject.SetActive(false);
                }
                else
                {
                    GameController.Instance.UIControllerInstance.GridNorecordFound.gameObject.SetActive(true);
                }
            }
        }
        // Reload redraws the grid from whichever list was just assigned; the zero wait only ends
        // the coroutine on a later frame.
        SingletonMono<IPTVMovieInfinity>.instance.Reload();
        yield return new WaitForSeconds(0);
    }
    #endregion

    #endregion
    #region MovieInfo
    /// <summary>
    /// Dispatches a search rebuild by strPanelHeading: series and movies rebuild their category
    /// rows, episodes rebuild the episode list, and other headings do nothing.
    /// </summary>
    public void MovieSearch()
    {
        if (strPanelHeading == "SERIES")
        {
            Call_CreateSeriesStreambyCategory();
        }
        else if (strPanelHeading == "MOVIES")
        {
            Call_CreateMovieListbyCategory();
        }
        else if (strPanelHeading == "EPISODE")
        {
            CallCreateEpisodeListPanel(true);
        }
    }
    /// <summary>
    /// Handler for GameController's movie info event. It stops running list builds, removes the
    /// category rows and swaps the list panel for the movie info panel; StopAllCoroutines also
    /// stops any other coroutine on this component.
    /// </summary>
    public void OpenMovieInfoPanel()
    {
        StopAllCoroutines();
        for (int i = 0; i < MovieList_Parent_category.childCount; i++)
        {
            Destroy(MovieList_Parent_category.GetChild(i).gameObject);
        }

        MovieListPanel.SetActive(false);
        MovieInfoPanel.SetActive(true);
    }

    /// <summary>
    /// Series counterpart of OpenMovieInfoPanel, showing the series info panel instead.
    /// </summary>
    public void OpenSeriesInfoPanel()
    {
        StopAllCoroutines();
        for (int i = 0; i < MovieList_Parent_category.childCount; i++)
        {
            Destroy(MovieList_Parent_category.GetChild(i).gameObject);
        }

        MovieListPanel.SetActive(false);
        SeriesInfoPanel.SetActive(true);
    }
    /// <summary>
    /// If the movie grid is active, only the info panels and dashboard are hidden, which leaves the
    /// grid visible. Otherwise the loader shows while movie category rows are rebuilt and the list
    /// panel returns. Call_CreateMovieListbyCategory may start a refresh and return early when a
    /// day has passed since the last update.
    /// </summary>
    public void BackMovieListPanel()
    {
        if (GameObject.Find("MovieListGrid"))
        {
            SeriesInfoPanel.SetActive(false);
            MovieInfoPanel.SetActive(false);
            DashBoardPanel.SetActive(false);

        }
        else
        {
            Loader.Instance.LoaderActivation();
            Call_CreateMovieListbyCategory();
            MovieListPanel.SetActive(true);
            MovieInfoPanel.SetActive(false);
            SeriesInfoPanel.SetActive(false);
        }

    }

    /// <summary>
    /// Same as BackMovieListPanel but rebuilds series category rows, and also hides the loader
    /// after the list panel is shown.
    /// </summary>
    public void BackSeriesToMovieListPanel()
    {
        if (GameObject.Find("MovieListGrid"))
        {
            SeriesInfoPanel.SetActive(false);
            MovieInfoPanel.SetActive(false);
            DashBoardPanel.SetActive(false);
        }
        else
        {
            Loader.Instance.LoaderActivation();
            Call_CreateSeriesStreambyCategory();
            MovieListPanel.SetActive(true);
            MovieInfoPanel.SetActive(false);
            SeriesInfoPanel.SetActive(false);
            Loader.Instance.Loaderdeactivation(2);
        }

    }

    /// <summary>
    /// Back button of the movie list. A first press closes and clears an open search box. With no
    /// box open it goes to the dashboard, or, when the list showed episodes opened from series
    /// info, clears blnEpisode and returns to series info.
    /// </summary>
    public void BackMovieListPanelToDeshBoard()
    {
        StopAllCoroutines();
        if (GameObject.Find("InputFieldMovie"))
        {
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.MovieSearch_InputField.text))
            {
                GameController.Instance.UIControllerInstance.MovieSearch_InputField.text = null;
            }
            GameController.Instance.UIControllerInstance.objMovieSearch_InputField.SetActive(false);
        }
        else
        {
            if (!blnEpisode)
            {
                Loader.Instance.LoaderActivation();
                DashBoardPanel.SetActive(true);
                Loader.Instance.Loaderdeactivation(2);
                MovieListPanel.SetActive(false);
            }
            else
            {
                blnEpisode = false;
                DashBoardPanel.SetActive(false);
                MovieInfoPanel.SetActive(false);
                MovieListPanel.SetActive(false);
                SeriesInfoPanel.SetActive(true);
            }
        }
    }
    #endregion
    #region Sorting
    /// <summary>
    /// Marks the saved sort option in the sort panel. The active list, tested in the order
    /// category, channel, movie rows, grid, selects which saved field is read, and for movie rows
    /// and grid strPanelHeading selects movies, series or episodes. A saved SortChannels of
    /// "TopAdded" gives imgTopAdded ToggleImg[0] and the other three ToggleImg[1]. An unknown value
    /// leaves the sprites unchanged.
    /// </summary>
    public void SortDefault()
    {
        GameObject objCategoryList = GameObject.Find("CategoryList");
        GameObject objChannelList = GameObject.Find("ChannelList");
        GameObject objMovieList = GameObject.Find("MovieList");
        GameObject objMovieListGrid = GameObject.Find("MovieListGrid");
        // Categories have no TopAdded branch, which matches ShowHideTopAdded hiding that button
        // while the category list is active.
        if (objCategoryList)
        {
            if (GameController.Instance.CurrentUserData.SortData.SortChannelCategory == "Default")
            {
                imgDefault.sprite = ToggleImg[0];
                imgAtoZ.sprite = ToggleImg[1];
                imgZtoA.sprite = ToggleImg[1];
                imgTopAdded.sprite = ToggleImg[1];
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortChannelCategory == "Ascending")
            {
                imgDefault.sprite = ToggleImg[1];
                imgAtoZ.sprite = ToggleImg[0];
                imgZtoA.sprite = ToggleImg[1];
                imgTopAdded.sprite = ToggleImg[1];
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortChannelCategory == "Descending")
            {
                imgDefault.sprite = ToggleImg[1];
                imgAtoZ.sprite = ToggleImg[1];
                imgZtoA.sprite = ToggleImg[0];
                imgTopAdded.sprite = ToggleImg[1];
            }
        }
        else if (objChannelList)
        {

            if (GameController.Instance.CurrentUserData.SortData.SortChannels == "Default")
            {
                imgDefault.sprite = ToggleImg[0];
                imgAtoZ.sprite = ToggleImg[1];
                imgZtoA.sprite = ToggleImg[1];
                imgTopAdded.sprite = ToggleImg[1];

            }
            else if (GameController.Instance.CurrentUserData.SortData.SortChannels == "Ascending")
            {
                imgDefault.sprite = ToggleImg[1];
                imgAtoZ.sprite = ToggleImg[0];
                imgZtoA.sprite = ToggleImg[1];
                imgTopAdded.sprite = ToggleImg[1];
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortChannels == "Descending")
            {
                imgDefault.sprite = ToggleImg[1];
                imgAtoZ.sprite = ToggleImg[1];
                imgZtoA.sprite = ToggleImg[0];
                imgTopAdded.sprite = ToggleImg[1];
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortChannels == "TopAdded")
            {
                imgDefault.sprite = ToggleImg[1];
                imgAtoZ.sprite = ToggleImg[1];
                imgZtoA.sprite = ToggleImg[1];
                imgTopAdded.sprite = ToggleImg[0];
            }
        }
        else if (objMovieList)
        {
            if (strPanelHeading == "MOVIES")
            {
                if (GameController.Instance.CurrentUserData.SortData.SortMovies == "Default")
                {
                    imgDefault.sprite = ToggleImg[0];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[1];
                }
                else if (GameController.Instance.CurrentUserData.SortData.SortMovies == "Ascending")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[0];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[1];
                }
                else if (GameController.Instance.CurrentUserData.SortData.SortMovies == "Descending")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[0];
                    imgTopAdded.sprite = ToggleImg[1];
                }
                else if (GameController.Instance.CurrentUserData.SortData.SortMovies == "TopAdded")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[0];
                }
            }
            else if (strPanelHeading == "SERIES")
            {
                if (GameController.Instance.CurrentUserData.SortData.SortSeries == "Default")
                {
                    imgDefault.sprite = ToggleImg[0];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[1];

                }
                else if (GameController.Instance.CurrentUserData.SortData.SortSeries == "Ascending")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[0];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[1];
                }
                else if (GameController.Instance.CurrentUserData.SortData.SortSeries == "Descending")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[0];
                    imgTopAdded.sprite = ToggleImg[1];
                }
                else if (GameController.Instance.CurrentUserData.SortData.SortSeries == "TopAdded")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[0];
                }
            }
            else if (strPanelHeading == "EPISODE")
            {
                if (GameController.Instance.CurrentUserData.SortData.SortEpisode == "Default")
                {
                    imgDefault.sprite = ToggleImg[0];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[1];

                }
                else if (GameController.Instance.CurrentUserData.SortData.SortEpisode == "Ascending")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[0];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[1];
                }
                else if (GameController.Instance.CurrentUserData.SortData.SortEpisode == "Descending")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[0];
                    imgTopAdded.sprite = ToggleImg[1];
                }
                else if (GameController.Instance.CurrentUserData.SortData.SortEpisode == "TopAdded")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[0];
                }
            }
        }
        else if (objMovieListGrid)
        {
            if (strPanelHeading == "MOVIES")
            {
                if (GameController.Instance.CurrentUserData.SortData.SortMovieGrid == "Default")
                {
                    imgDefault.sprite = ToggleImg[0];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[1];
                }
                else if (GameController.Instance.CurrentUserData.SortData.SortMovieGrid == "Ascending")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[0];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[1];

                }
                else if (GameController.Instance.CurrentUserData.SortData.SortMovieGrid == "Descending")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[0];
                    imgTopAdded.sprite = ToggleImg[1];

                }
                else if (GameController.Instance.CurrentUserData.SortData.SortMovieGrid == "TopAdded")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[0];

                }
            }
            else if (strPanelHeading == "SERIES")
            {
                if (GameController.Instance.CurrentUserData.SortData.SortSeriesgrid == "Default")
                {
                    imgDefault.sprite = ToggleImg[0];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[1];
                }
                else if (GameController.Instance.CurrentUserData.SortData.SortSeriesgrid == "Ascending")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[0];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[1];

                }
                else if (GameController.Instance.CurrentUserData.SortData.SortSeriesgrid == "Descending")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[0];
                    imgTopAdded.sprite = ToggleImg[1];

                }
                else if (GameController.Instance.CurrentUserData.SortData.SortSeriesgrid == "TopAdded")
                {
                    imgDefault.sprite = ToggleImg[1];
                    imgAtoZ.sprite = ToggleImg[1];
                    imgZtoA.sprite = ToggleImg[1];
                    imgTopAdded.sprite = ToggleImg[0];

                }
            }
        }

    }
    /// <summary>
    /// Stores strSortingType ("Default", "Ascending", "Descending" or "TopAdded") for the first
    /// active list found, in the current user data and in the saved dictionary under the key user
    /// name plus server URL, saves it, then rebuilds that list. The key must already exist, since
    /// the dictionary indexer throws KeyNotFoundException for a missing key.
    /// </summary>
    public void SortCategoryChannelsMoviesSeries(string strSortingType)
    {
        GameObject objCategoryList = GameObject.Find("CategoryList");
        GameObject objChannelList = GameObject.Find("ChannelList");
        GameObject objMovieList = GameObject.Find("MovieList");
        GameObject objMovieListGrid = GameObject.Find("MovieListGrid");
        if (objCategoryList)
        {
            GameController.Instance.CurrentUserData.SortData.SortChannelCategory = strSortingType;
            var dicUserData = DataHandler.GetUsersdata();
            dicUserData[GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url]
            .SortData.SortChannelCategory = strSortingType;
            DataHandler.SaveUsersdata(dicUserData);
            // Reopens the live categories so the new order shows; this passes through the daily
            // refresh check, which can start a refresh instead of rebuilding.
            OpenCatergotyListPanel("Live_Stream");
            return;
        }
        else if (objChannelList)
        {

            GameController.Instance.CurrentUserData.SortData.SortChannels = strSortingType;
            var dicUserData = DataHandler.GetUsersdata();
            dicUserData[GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url]
            .SortData.SortChannels = strSortingType;
            DataHandler.SaveUsersdata(dicUserData);
            // Rebuilds the channel list of the current category with the new SortChannels value.
            OpenChannelListPanel(GameController.Instance.CurrentCategories);
            return;
        }
        else if (objMovieList)
        {
            if (strPanelHeading == "MOVIES")
            {
                GameController.Instance.CurrentUserData.SortData.SortMovies = strSortingType;
                var dicUserData = DataHandler.GetUsersdata();
                dicUserData[GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url]
                .SortData.SortMovies = strSortingType;
                DataHandler.SaveUsersdata(dicUserData);
                Call_CreateMovieListbyCategory();
            }
            else if (strPanelHeading == "SERIES")
            {
                GameController.Instance.CurrentUserData.SortData.SortSeries = strSortingType;
                var dicUserData = DataHandler.GetUsersdata();
                dicUserData[GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url]
                .SortData.SortSeries = strSortingType;
                DataHandler.SaveUsersdata(dicUserData);
                Call_CreateSeriesStreambyCategory();
            }
            else if (strPanelHeading == "EPISODE")
            {
                GameController.Instance.CurrentUserData.SortData.SortEpisode = strSortingType;
                var dicUserData = DataHandler.GetUsersdata();
                dicUserData[GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url]
                .SortData.SortEpisode = strSortingType;
                DataHandler.SaveUsersdata(dicUserData);
                CallCreateEpisodeListPanel(true);
            }
            return;
        }
        else if (objMovieListGrid)
        {
            // Grid sorting reorders the current category's list and reloads the grid through the
            // sort coroutines, without rebuilding any panel.
            if (strPanelHeading == "MOVIES")
            {
                GameController.Instance.CurrentUserData.SortData.SortMovieGrid = strSortingType;
                var dicUserData = DataHandler.GetUsersdata();
                dicUserData[GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url]
                .SortData.SortMovieGrid = strSortingType;
                DataHandler.SaveUsersdata(dicUserData);
                StartCoroutine(SortMovieGrid());
            }
            else if (strPanelHeading == "SERIES")
            {

                GameController.Instance.CurrentUserData.SortData.SortSeriesgrid = strSortingType;
                var dicUserData = DataHandler.GetUsersdata();
                dicUserData[GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url]
                .SortData.SortSeriesgrid = strSortingType;
                DataHandler.SaveUsersdata(dicUserData);
                StartCoroutine(SortSeriesGrid());
            }
        }
    }
    #endregion
    #endregion
    /// <summary>
    /// Hides the TopAdded sort option while the category list is active, since categories only sort
    /// by default or by name.
    /// </summary>
    public void ShowHideTopAdded()
    {
        if (GameObject.Find("CategoryList"))
        {
            SortTopAdded.SetActive(false);
        }
        else
        {
            SortTopAdded.SetActive(true);
        }
    }

    #region GET
    /// <summary>
    /// Starts the requested refreshes. Without a channel refresh IsUpdationCompleted is set at
    /// once, so a requested EPG refresh proceeds without waiting; with a channel refresh the EPG
    /// coroutine waits for that flag to become true.
    /// </summary>
    public void CheckUpdation(bool blnUpdateChanel, bool blnUpdateEpg)
    {
        if (blnUpdateChanel)
        {
            StartCoroutine(UpdateLive());
        }
        else
        {
            GameController.Instance.IsUpdationCompleted = true;
        }
        if (blnUpdateEpg)
        {

            StartCoroutine(UpdateEpg());
        }
    }

    /// <summary>
    /// Runs the channel, movie and series refresh on GameController; the zero-second wait just ends
    /// the coroutine on a later frame.
    /// </summary>
    public IEnumerator UpdateLive()
    {
        GameController.Instance.UpdateMovieLiveSeries();
        yield return new WaitForSeconds(0);
    }

    /// <summary>
    /// Waits one frame at a time until IsUpdationCompleted is true, so the EPG download starts only
    /// after any channel refresh has reported completion.
    /// </summary>
    public IEnumerator UpdateEpg()
    {
        while (!GameController.Instance.IsUpdationCompleted)
        {
            yield return null;
        }
        StartCoroutine(GameController.Instance.APIhandlerInstance.Epg());
    }
    #endregion

    #region CATERGORYCHANNEL
    /// <summary>
    /// Before building categories, decides whether a refresh is due from two PlayerPrefs flags and
    /// the saved ChannelAutoUpdate time. TimeSpan.Days counts whole days, so 23 hours since the
    /// last update gives 0 and no refresh, while 25 hours gives 1. When a refresh starts, the
    /// method returns without building the list. ChannelAutoUpdate must hold text DateTime.Parse
    /// accepts, or it throws.
    /// </summary>
    public void OpenCatergotyListPanel(string streamType)
    {
        // Both flags 0: refresh channels, plus the EPG when an EPGDATA.bin file already exists.
        if (PlayerPrefs.GetInt("PlayerAutoUpdateEpg") == 0 && PlayerPrefs.GetInt("PlayerChannelAutoUpdate") == 0)
        {
            if ((System.DateTime.Now - System.DateTime.Parse(PlayerPrefs.GetString("ChannelAutoUpdate"))).Days >= 1)
            {
                if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
                {
                    CheckUpdation(true, true);
                }
                else
                {
                    CheckUpdation(true, false);
                }
                return;
            }
        }

        // EPG flag 1 and channel flag 0: refresh channels only.
        if (PlayerPrefs.GetInt("PlayerAutoUpdateEpg") == 1 && PlayerPrefs.GetInt("PlayerChannelAutoUpdate") == 0)
        {
            if ((System.DateTime.Now - System.DateTime.Parse(PlayerPrefs.GetString("ChannelAutoUpdate"))).Days >= 1)
            {
                CheckUpdation(true, false);
                return;
            }
        }

        // EPG flag 0, channel flag 1 and an existing EPG file: refresh the EPG only. With both
        // flags 1, no refresh is started here.
        if ((File.Exists(Application.persistentDataPath + "/EPGDATA.bin")) && PlayerPrefs.GetInt("PlayerAutoUpdateEpg") == 0 && PlayerPrefs.GetInt("PlayerChannelAutoUpdate") == 1)
        {
            if ((System.DateTime.Now - System.DateTime.Parse(PlayerPrefs.GetString("ChannelAutoUpdate"))).Days >= 1)
            {
                CheckUpdation(false, true);
                return;
            }
        }

        // The loader shown here is hidden by CreateCatergotyList once all rows exist.
        Loader.Instance.LoaderActivation();
        StartCoroutine(CreateCatergotyList(streamType));
    }
    /// <summary>
    /// Clears old rows, shows the category panel and builds rows for the given stream type,
    /// yielding after each row. An unknown streamType builds nothing but still hides the loader.
    /// </summary>
    IEnumerator CreateCatergotyList(string streamType)
    {
        for (int i = 0; i < ChannelList_Parent.childCount; i++)
        {
            Destroy(ChannelList_Parent.GetChild(i).gameObject);
        }

        DashBoardPanel.SetActive(false);
        CatergoryListPanel.SetActive(true);

        if (streamType == "Live_Stream")
        {

            // Default restores GameController's stored default order, while Ascending and
            // Descending reorder by category name. Any other value leaves the current order.
            if (GameController.Instance.CurrentUserData.SortData.SortChannelCategory == "Default")
            {
                GameController.Instance.CurrentUserChannels.categories_LiveStream = GameController.Instance.Default_categories_LiveStream;
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortChannelCategory == "Ascending")
            {
                GameController.Instance.CurrentUserChannels.categories_LiveStream = GameController.Instance.CurrentUserChannels.categories_LiveStream.OrderBy(o => o.category_name).ToList();
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortChannelCategory == "Descending")
            {
                GameController.Instance.CurrentUserChannels.categories_LiveStream = GameController.Instance.CurrentUserChannels.categories_LiveStream.OrderByDescending(o => o.category_name).ToList();
            }

            GetComponent<UIController>().SetChannelListHeading(GameController.Instance.LiveTvHeading);

            // The empty label depends on the total number of live channels, not on the categories,
            // and categories with no channels get no row.
            if (GameController.Instance.CurrentUserChannels.available_channels_LiveStream.Count == 0)
            {
                channel_Text.SetActive(true);
            }
            else
            {
                channel_Text.SetActive(false);
            }
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_LiveStream.Count; i++)
            {
                if (GameController.Instance.CurrentUserChannels.categories_LiveStream[i].availableChannel.Count > 0)
                {
                    GameObject obj = Instantiate(ChannelTemplate, ChannelList_Parent);
                    obj.transform.localScale = Vector3.one;
                    obj.GetComponent<Categorys>().Init(GameController.Instance.CurrentUserChannels.categories_LiveStream[i].category_name,
                      GameController.Instance.CurrentUserChannels.categories_LiveStream[i].availableChannel.Count.ToString(),
                      GameController.Instance.CurrentUserChannels.categories_LiveStream[i], "Live");
                    yield return true;
                }
            }
        }
        else if (streamType == "Movie_Stream")
        {
            // Reset before the loop because the loop index is offset by the two fixed rows. With 3
            // movie categories the loop runs 5 times: i 0 and 1 make ALL and FAVOURITES, and i 2,
            // 3 and 4 read categories 0, 1 and 2.
            intCategoryIndex = 0;
            GetComponent<UIController>().SetChannelListHeading("MOVIES");
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_Movie.Count + 2; i++)
            {
                if (i == 0)
                {
                    GameObject obj = Instantiate(ChannelTemplate, ChannelList_Parent);
                    obj.transform.localScale = Vector3.one;
                    obj.GetComponent<Categorys>().Init("ALL", GameController.Instance.CurrentUserChannels.available_channele_Movie.Count.ToString(), null, "Movie");
                    yield return true;
                }
                else if (i == 1)
                {
                    GameObject obj = Instantiate(ChannelTemplate, ChannelList_Parent);
                    obj.transform.localScale = Vector3.one;
                    // FAVOURITES is shown with a fixed count of "0" and a null category.
                    obj.GetComponent<Categorys>().Init("FAVOURITES", "0", null, "Movie");
                    yield return true;
                }
                else
                {
                    // Empty movie categories get no row, but the index still advances below so the
                    // next category is not skipped.
                    if (GameController.Instance.CurrentUserChannels.categories_Movie[intCategoryIndex].availableChannel.Count > 0)
                    {
                        GameObject obj = Instantiate(ChannelTemplate, ChannelList_Parent);
                        obj.transform.localScale = Vector3.one;
                        obj.GetComponent<Categorys>().Init(GameController.Instance.CurrentUserChannels.categories_Movie[intCategoryIndex].category_name,
                          GameController.Instance.CurrentUserChannels.categories_Movie[intCategoryIndex].availableChannel.Count.ToString(),
                          GameController.Instance.CurrentUserChannels.categories_Movie[intCategoryIndex], "Movie");
                    }
                    intCategoryIndex++;
                    yield return true;
                }
            }
        }
        else if (streamType == "Series_Stream")
        {
            intCategoryIndex = 0;
            GetComponent<UIController>().SetChannelListHeading("SERIES");
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_SeriesStream.Count + 2; i++)
            {
                if (i == 0)
                {
                    GameObject obj = Instantiate(ChannelTemplate, ChannelList_Parent);
                    obj.transform.localScale = Vector3.one;
                    // Series rows pass null as the last argument, where live and movie rows pass
                    // "Live" or "Movie".
                    obj.GetComponent<Categorys>().Init("ALL", GameController.Instance.CurrentUserChannels.available_channels_SeriesStream.Count.ToString(), null, null);
                    yield return true;
                }
                else if (i == 1)
                {
                    GameObject obj = Instantiate(ChannelTemplate, ChannelList_Parent);
                    obj.transform.localScale = Vector3.one;
                    obj.GetComponent<Categorys>().Init("FAVOURITES", "0", null, null);
                    yield return true;
                }
                else
                {
                    // Unlike live and movie categories, series categories get a row even when they
                    // hold no series.
                    GameObject obj = Instantiate(ChannelTemplate, ChannelList_Parent);
                    obj.transform.localScale = Vector3.one;
                    obj.GetComponent<Categorys>().Init(GameController.Instance.CurrentUserChannels.categories_SeriesStream[intCategoryIndex].category_name,
                    GameController.Instance.CurrentUserChannels.categories_SeriesStream[intCategoryIndex].availableChannel.Count.ToString(),
                    GameController.Instance.CurrentUserChannels.categories_SeriesStream[intCategoryIndex], null);
                    intCategoryIndex++;
                    yield return true;
                }
            }
        }


        Loader.Instance.Loaderdeactivation();
    }



    /// <summary>
    /// Shows the loader and restarts the channel list build, stopping any build still running.
    /// </summary>
    public void OpenChannelListPanel(Categories catergory)
    {
        Loader.Instance.LoaderActivation();
        if (channelListCoroutine != null) StopCoroutine(channelListCoroutine);
        channelListCoroutine = StartCoroutine(CreateChannelList(catergory));
    }

    /// <summary>
    /// Clears old channel rows, swaps the category panel for the channel panel and fills the grid.
    /// A null category lists every live channel under the heading ALL. Otherwise the category is
    /// sorted by the saved SortChannels value and filtered by the search text when there is some.
    /// Rows use ChannelLISTTemplate with the tag LIVE.
    /// </summary>
    IEnumerator CreateChannelList(Categories catergory)
    {
        for (int i = 0; i < ChannelListing_Parent.childCount; i++)
        {
            Destroy(ChannelListing_Parent.GetChild(i).gameObject);
        }

        CatergoryListPanel.SetActive(false);
        ChannelListPanel.SetActive(true);
        if (catergory == null)
        {
            GetComponent<UIController>().SetLiveChannelHeading("ALL");
        }
        else
        {
            // The heading combines a smaller live TV title and the current category name, using
            // rich-text size tags.
            GetComponent<UIController>().SetLiveChannelHeading("<size=50>" + GameController.Instance.LiveTvHeading + " |</size> " + GameController.Instance.CurrentCategories.category_name);
        }

        if (catergory != null)
        {
            // Default reinstates GameController's default list, while the other orders sort
            // CurrentCategories and store the result in the passed category, so the passed
            // category is expected to be the current one. TopAdded sorts by added in descending
            // order.
            if (GameController.Instance.CurrentUserData.SortData.SortChannels == "Default")
            {
                catergory.availableChannel = GameController.Instance.Default_availableChannel;
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortChannels == "Ascending")
            {
                catergory.availableChannel = GameController.Instance.CurrentCategories.availableChannel.OrderBy(o => o.name).ToList();
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortChannels == "Descending")
            {
                catergory.availableChannel = GameController.Instance.CurrentCategories.availableChannel.OrderByDescending(o => o.name).ToList();
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortChannels == "TopAdded")
            {
                catergory.availableChannel = GameController.Instance.CurrentCategories.availableChannel.OrderByDescending(o => o.added).ToList();
            }


            // Search matches channel names case-insensitively by substring and keeps the matches
            // in AvailableChannelLive.
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.ChannelSearch_InputField.text))
            {
                var channel = catergory.availableChannel.Where(x =>
                         x.name.ToLower().Contains(GameController.Instance.UIControllerInstance.ChannelSearch_InputField.text.ToLower()));
                AvailableChannelLive = channel.ToList();
                if (AvailableChannelLive.Count == 0)
                {
                    channelList_Text.SetActive(true);
                }
                else
                {
                    channelList_Text.SetActive(false);
                }

                for (int i = 0; i < AvailableChannelLive.Count; i++)
                {
                    GameObject obj = Instantiate(ChannelLISTTemplate, ChannelListing_Parent);
                    obj.transform.localScale = Vector3.one;
                    obj.GetComponent<CateegoryTemplate>().Init(AvailableChannelLive[i], "LIVE");
                    // Yields after rows 0, 100, 200 and so on, so 250 rows yield three times; this
                    // spreads instantiation over frames and keeps the UI responsive.
                    if (i % 100 == 0)
                    {
                        yield return true;
                    }
                }
            }
            else
            {
                if (catergory.availableChannel.Count == 0)
                {
                    channelList_Text.SetActive(true);
                }
                else
                {
                    channelList_Text.SetActive(false);
                }
                for (int i = 0; i < catergory.availableChannel.Count; i++)
                {
                    GameObject obj = Instantiate(ChannelLISTTemplate, ChannelListing_Parent);
                    obj.transform.localScale = Vector3.one;
                    obj.GetComponent<CateegoryTemplate>().Init(catergory.availableChannel[i], "LIVE");
                    if (i % 100 == 0)
                    {
                        yield return true;
                    }
                }
            }

        }
        else
        {
            // With no category, the full live list is shown unsorted and without search filtering.
            if (GameController.Instance.CurrentUserChannels.available_channels_LiveStream.Count == 0)
            {
                channelList_Text.SetActive(true);
            }
            else
            {
                channelList_Text.SetActive(false);
            }
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.available_channels_LiveStream.Count; i++)
            {
                GameObject obj = Instantiate(ChannelLISTTemplate, ChannelListing_Parent);
                obj.transform.localScale = Vector3.one;
                obj.GetComponent<CateegoryTemplate>().Init(GameController.Instance.CurrentUserChannels.available_channels_LiveStream[i], "LIVE");
                // The full ALL list yields every 50 rows instead of every 100.
                if (i % 50 == 0)
                {
                    yield return true;
                }
            }
        }

        Loader.Instance.Loaderdeactivation();
    }
    #endregion
    #region MOVIE_SERIES
    /// <summary>
    /// Fills one category's horizontal scroll view. The channel type picks movies, series or, for
    /// any other value, episodes. While the movie search box has text, the last filtered list kept
    /// in this class is shown instead of the category's own list. Init receives an array copy, and
    /// OnItemCountChangeRequested receives the matching count.
    /// </summary>
    public void OpenMovieListPanel(Categories catergory, IPTVScroolView_MovieCategory iptv, TypeOfChannels typeOfChannels)
    {
        DashBoardPanel.SetActive(false);
        if (typeOfChannels == TypeOfChannels.MOVIE)
        {
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.MovieSearch_InputField.text))
            {
                iptv.Init(AvailableChannelMovie.ToArray());
                iptv.OnItemCountChangeRequested(AvailableChannelMovie.Count);
            }
            else
            {
                iptv.Init(catergory.availableChannel.ToArray());
                iptv.OnItemCountChangeRequested(catergory.availableChannel.Count);
            }
        }
        else if (typeOfChannels == TypeOfChannels.SERIES)
        {
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.MovieSearch_InputField.text))
            {
                iptv.Init(AvailableChannelSeries.ToArray());
                iptv.OnItemCountChangeRequested(AvailableChannelSeries.Count);
            }
            else
            {
                iptv.Init(catergory.availableChannel_Stream.ToArray());
                iptv.OnItemCountChangeRequested(catergory.availableChannel_Stream.Count);
            }
        }
        else
        {
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.MovieSearch_InputField.text))
            {
                iptv.Init(AavailableChannelEpisode.ToArray());
                iptv.OnItemCountChangeRequested(AavailableChannelEpisode.Count);
            }
            else
            {

                iptv.Init(catergory.availableEpisode.ToArray());
                iptv.OnItemCountChangeRequested(catergory.availableEpisode.Count);
            }
        }
    }

    /// <summary>
    /// Runs the same refresh check as the category panel, then sets the heading to MOVIES, clears
    /// old category rows, shows the list panel and starts the build. The loader is hidden with
    /// Loaderdeactivation(4) right after the coroutine starts, not when it ends.
    /// </summary>
    public void Call_CreateMovieListbyCategory()
    {
        if (PlayerPrefs.GetInt("PlayerAutoUpdateEpg") == 0 && PlayerPrefs.GetInt("PlayerChannelAutoUpdate") == 0)
        {
            if ((System.DateTime.Now - System.DateTime.Parse(PlayerPrefs.GetString("ChannelAutoUpdate"))).Days >= 1)
            {
                if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
                {
                    CheckUpdation(true, true);
                }
                else
                {
                    CheckUpdation(true, false);
                }
                return;
            }
        }

        if (PlayerPrefs.GetInt("PlayerAutoUpdateEpg") == 1 && PlayerPrefs.GetInt("PlayerChannelAutoUpdate") == 0)
        {
            if ((System.DateTime.Now - System.DateTime.Parse(PlayerPrefs.GetString("ChannelAutoUpdate"))).Days >= 1)
            {
                CheckUpdation(true, false);
                return;
            }
        }

        if ((File.Exists(Application.persistentDataPath + "/EPGDATA.bin")) && PlayerPrefs.GetInt("PlayerAutoUpdateEpg") == 0 && PlayerPrefs.GetInt("PlayerChannelAutoUpdate") == 1)
        {
            if ((System.DateTime.Now - System.DateTime.Parse(PlayerPrefs.GetString("ChannelAutoUpdate"))).Days >= 1)
            {
                CheckUpdation(false, true);
                return;
            }
        }


        strPanelHeading = "MOVIES";
        DashBoardPanel.SetActive(false);
        GetComponent<UIController>().SetMovieChannelheading(GameController.Instance.MoviesHeading);
        for (int i = 0; i < MovieList_Parent_category.childCount; i++)
        {
            Destroy(MovieList_Parent_category.GetChild(i).gameObject);
        }
        MovieListPanel.SetActive(true);
        StartCoroutine(CreateMovieListbyCategory());
        Loader.Instance.Loaderdeactivation(4);
    }

    /// <summary>
    /// Waits half a second, then reorders every movie category by the saved SortMovies value:
    /// Default by stream_id, Ascending and Descending by name, and TopAdded by added descending. It
    /// then adds one movieCategory row per category that has channels, or matching channels when
    /// there is search text. The sorted lists replace the categories' own, so later screens see the
    /// new order.
    /// </summary>
    public IEnumerator CreateMovieListbyCategory()
    {
        bool blnFound = false;
        yield return new WaitForSeconds(0.5f);

        if (GameController.Instance.CurrentUserData.SortData.SortMovies == "Default")
        {
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_Movie.Count; i++)
            {
                GameController.Instance.CurrentUserChannels.categories_Movie[i].availableChannel = GameController.Instance.CurrentUserChannels.categories_Movie[i].availableChannel.OrderBy(o => o.stream_id).ToList();
            }
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortMovies == "Ascending")
        {
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_Movie.Count; i++)
            {
                GameController.Instance.CurrentUserChannels.categories_Movie[i].availableChannel = GameController.Instance.CurrentUserChannels.categories_Movie[i].availableChannel.OrderBy(o => o.name).ToList();
            }
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortMovies == "Descending")
        {
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_Movie.Count; i++)
            {
                GameController.Instance.CurrentUserChannels.categories_Movie[i].availableChannel = GameController.Instance.CurrentUserChannels.categories_Movie[i].availableChannel.OrderByDescending(o => o.name).ToList();
            }
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortMovies == "TopAdded")
        {
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_Movie.Count; i++)
            {
                GameController.Instance.CurrentUserChannels.categories_Movie[i].availableChannel = GameController.Instance.CurrentUserChannels.categories_Movie[i].availableChannel.OrderByDescending(o => o.added).ToList();
            }
        }

        for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_Movie.Count; i++)
        {
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.MovieSearch_InputField.text))
            {
                // Case-insensitive substring match on the name; each category's matches overwrite
                // AvailableChannelMovie.
                var channel = GameController.Instance.CurrentUserChannels.categories_Movie[i].availableChannel.Where(x =>
                           x.name.ToLower().Contains(GameController.Instance.UIControllerInstance.MovieSearch_InputField.text.ToLower()));
                AvailableChannelMovie = channel.ToList();
                if (AvailableChannelMovie.Count > 0)
                {
                    blnFound = true;
                    GameObject obj = Instantiate(MovieListTemplate_category, MovieList_Parent_category);
                    obj.GetComponent<movieCategory>().Init_Movie(GameController.Instance.CurrentUserChannels.categories_Movie[i]);
                }
            }
            else
            {

                if (GameController.Instance.CurrentUserChannels.categories_Movie[i].availableChannel.Count > 0)
                {
                    blnFound = true;
                    GameObject obj = Instantiate(MovieListTemplate_category, MovieList_Parent_category);
                    obj.GetComponent<movieCategory>().Init_Movie(GameController.Instance.CurrentUserChannels.categories_Movie[i]);
                }
            }

            // The empty label is updated after each category, so it stays visible until the first
            // category that gets a row.
            if (blnFound)
            {
                MovieListCategory_Text.SetActive(false);
            }
            else
            {
                MovieListCategory_Text.SetActive(true);
            }


            // One frame per category, whether or not a row was added.
            yield return new WaitForSeconds(0);
        }
    }

    /// <summary>
    /// Series counterpart of Call_CreateMovieListbyCategory: the same refresh check, then the
    /// heading SERIES, row cleanup, the list panel and a build, with the loader hidden right after
    /// the start.
    /// </summary>
    public void Call_CreateSeriesStreambyCategory()
    {
        if (PlayerPrefs.GetInt("PlayerAutoUpdateEpg") == 0 && PlayerPrefs.GetInt("PlayerChannelAutoUpdate") == 0)
        {
            if ((System.DateTime.Now - System.DateTime.Parse(PlayerPrefs.GetString("ChannelAutoUpdate"))).Days >= 1)
            {
                if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
                {
                    CheckUpdation(true, true);
                }
                else
                {
                    CheckUpdation(true, false);
                }
                return;
            }
        }

        if (PlayerPrefs.GetInt("PlayerAutoUpdateEpg") == 1 && PlayerPrefs.GetInt("PlayerChannelAutoUpdate") == 0)
        {
            if ((System.DateTime.Now - System.DateTime.Parse(PlayerPrefs.GetString("ChannelAutoUpdate"))).Days >= 1)
            {
                CheckUpdation(true, false);
                return;
            }
        }

        if ((File.Exists(Application.persistentDataPath + "/EPGDATA.bin")) && PlayerPrefs.GetInt("PlayerAutoUpdateEpg") == 0 && PlayerPrefs.GetInt("PlayerChannelAutoUpdate") == 1)
        {
            if ((System.DateTime.Now - System.DateTime.Parse(PlayerPrefs.GetString("ChannelAutoUpdate"))).Days >= 1)
            {
                CheckUpdation(false, true);
                return;
            }
        }

        strPanelHeading = "SERIES";
        GetComponent<UIController>().SetMovieChannelheading(GameController.Instance.SeriesHeading);
        for (int i = 0; i < MovieList_Parent_category.childCount; i++)
        {
            Destroy(MovieList_Parent_category.GetChild(i).gameObject);
        }
        DashBoardPanel.SetActive(false);
        MovieListPanel.SetActive(true);
        StartCoroutine(CreateSeriesStreambyCategory());
        Loader.Instance.Loaderdeactivation(4);
    }

    /// <summary>
    /// Waits half a second, then reorders every series category by SortSeries: Default by
    /// series_id, Ascending and Descending by name, and TopAdded by series_id descending. It adds
    /// one row per category that has series, or matches for the search text. The empty label is set
    /// once, after all categories.
    /// </summary>
    public IEnumerator CreateSeriesStreambyCategory()
    {
        bool blnFound = false;
        yield return new WaitForSeconds(0.5f);
        if (GameController.Instance.CurrentUserData.SortData.SortSeries == "Default")
        {
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_SeriesStream.Count; i++)
            {
                GameController.Instance.CurrentUserChannels.categories_SeriesStream[i].availableChannel_Stream = GameController.Instance.CurrentUserChannels.categories_SeriesStream[i].availableChannel_Stream.OrderBy(o => o.series_id).ToList();
            }
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortSeries == "Ascending")
        {
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_SeriesStream.Count; i++)
            {
                GameController.Instance.CurrentUserChannels.categories_SeriesStream[i].availableChannel_Stream = GameController.Instance.CurrentUserChannels.categories_SeriesStream[i].availableChannel_Stream.OrderBy(o => o.name).ToList();
            }
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortSeries == "Descending")
        {
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_SeriesStream.Count; i++)
            {
                GameController.Instance.CurrentUserChannels.categories_SeriesStream[i].availableChannel_Stream = GameController.Instance.CurrentUserChannels.categories_SeriesStream[i].availableChannel_Stream.OrderByDescending(o => o.name).ToList();
            }
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortSeries == "TopAdded")
        {
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_SeriesStream.Count; i++)
            {
                GameController.Instance.CurrentUserChannels.categories_SeriesStream[i].availableChannel_Stream = GameController.Instance.CurrentUserChannels.categories_SeriesStream[i].availableChannel_Stream.OrderByDescending(o => o.series_id).ToList();
            }
        }


        for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_SeriesStream.Count; i++)
        {
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.MovieSearch_InputField.text))
            {
                var TV = GameController.Instance.CurrentUserChannels.categories_SeriesStream[i].availableChannel_Stream.Where(x =>
                         x.name.ToLower().Contains(GameController.Instance.UIControllerInstance.MovieSearch_InputField.text.ToLower()));
                AvailableChannelSeries = TV.ToList();

                if (AvailableChannelSeries.Count > 0)
                {
                    blnFound = true;
                    GameObject obj = Instantiate(MovieListTemplate_category, MovieList_Parent_category);
                    obj.GetComponent<movieCategory>().Init_Series(GameController.Instance.CurrentUserChannels.categories_SeriesStream[i]);
                }

            }
            else
            {
                if (GameController.Instance.CurrentUserChannels.categories_SeriesStream[i].availableChannel_Stream.Count > 0)
                {
                    blnFound = true;
                    GameObject obj = Instantiate(MovieListTemplate_category, MovieList_Parent_category);
                    obj.GetComponent<movieCategory>().Init_Series(GameController.Instance.CurrentUserChannels.categories_SeriesStream[i]);
                }
                // Only the unfiltered pass yields between categories, so with search text all
                // categories are processed in one frame.
                yield return new WaitForSeconds(0);
            }
        }
        if (blnFound)
        {
            MovieListCategory_Text.SetActive(false);
        }
        else
        {
            MovieListCategory_Text.SetActive(true);
        }
    }

    /// <summary>
    /// Sets the heading to EPISODE, titles the list with the current series name, clears rows and
    /// starts the episode build. With isEpisode true it also sets blnEpisode, shows the loader and
    /// swaps the info panels for the list panel; with false the panels stay as they are.
    /// </summary>
    public void CallCreateEpisodeListPanel(bool isEpisode)
    {
        strPanelHeading = "EPISODE";
        if (isEpisode)
        {
            blnEpisode = true;
        }
        GetComponent<UIController>().SetMovieChannelheading(GameController.Instance.currentAvailableChannel_Stream.name);
        for (int i = 0; i < MovieList_Parent_category.childCount; i++)
        {
            Destroy(MovieList_Parent_category.GetChild(i).gameObject);
        }


        if (isEpisode)
        {
            Loader.Instance.LoaderActivation();
            DashBoardPanel.SetActive(false);
            MovieInfoPanel.SetActive(false);
            SeriesInfoPanel.SetActive(false);
            MovieListPanel.SetActive(true);
        }
        StartCoroutine(CreateEpisodeList());
    }
    /// <summary>
    /// Waits half a second, reorders each season's episodes by SortEpisode (Default by id,
    /// Ascending and Descending by title, TopAdded by id descending), then adds one row per season
    /// that has episodes, or titles matching the search text. It yields once per season and hides
    /// the loader at the end.
    /// </summary>
    IEnumerator CreateEpisodeList()
    {
        bool blnFound = false;
        yield return new WaitForSeconds(0.5f);
        if (GameController.Instance.CurrentUserData.SortData.SortEpisode == "Default")
        {

            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_Seasons.Count; i++)
            {
                GameController.Instance.CurrentUserChannels.categories_Seasons[i].availableEpisode = GameController.Instance.CurrentUserChannels.categories_Seasons[i].availableEpisode.OrderBy(o => o.id).ToList();
            }
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortEpisode == "Ascending")
        {
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_Seasons.Count; i++)
            {
                GameController.Instance.CurrentUserChannels.categories_Seasons[i].availableEpisode = GameController.Instance.CurrentUserChannels.categories_Seasons[i].availableEpisode.OrderBy(o => o.title).ToList();
            }
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortEpisode == "Descending")
        {
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_Seasons.Count; i++)
            {
                GameController.Instance.CurrentUserChannels.categories_Seasons[i].availableEpisode = GameController.Instance.CurrentUserChannels.categories_Seasons[i].availableEpisode.OrderByDescending(o => o.title).ToList();
            }
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortEpisode == "TopAdded")
        {
            for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_Seasons.Count; i++)
            {
                GameController.Instance.CurrentUserChannels.categories_Seasons[i].availableEpisode = GameController.Instance.CurrentUserChannels.categories_Seasons[i].availableEpisode.OrderByDescending(o => o.id).ToList();
            }
        }

        for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_Seasons.Count; i++)
        {
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.MovieSearch_InputField.text))
            {
                var TV = GameController.Instance.CurrentUserChannels.categories_Seasons[i].availableEpisode.Where(x =>
                         x.title.ToLower().Contains(GameController.Instance.UIControllerInstance.MovieSearch_InputField.text.ToLower()));
                AavailableChannelEpisode = TV.ToList();

                if (AavailableChannelEpisode.Count > 0)
                {
                    blnFound = true;
                    GameObject obj = Instantiate(MovieListTemplate_category, MovieList_Parent_category);
                    obj.GetComponent<movieCategory>().Init_Episode(GameController.Instance.CurrentUserChannels.categories_Seasons[i]);
                }

            }
            else
            {
                if (GameController.Instance.CurrentUserChannels.categories_Seasons[i].availableEpisode.Count > 0)
                {
                    blnFound = true;
                    GameObject obj = Instantiate(MovieListTemplate_category, MovieList_Parent_category);
                    obj.GetComponent<movieCategory>().Init_Episode(GameController.Instance.CurrentUserChannels.categories_Seasons[i]);
                }
            }

            yield return new WaitForSeconds(0);
        }
        if (blnFound)
        {
            MovieListCategory_Text.SetActive(false);
        }
        else
        {
            MovieListCategory_Text.SetActive(true);
        }
        Loader.Instance.Loaderdeactivation(2);
    }

    #endregion

    #region UserInfo
    /// <summary>
    /// Fills the account panel from the current user's info. An empty exp_date shows Unlimited.
    /// Otherwise exp_date and created_at are parsed as float Unix seconds and shown as month name,
    /// day and year. An is_trial of 0 shows NO and any other integer YES. Non-numeric values make
    /// the Parse calls throw before the loader is hidden.
    /// </summary>
    public void UserInfo()
    {
        Loader.Instance.LoaderActivation();
        DashBoardPanel.SetActive(false);
        UserInfoPanel.SetActive(true);
        Username.text = GameController.Instance.CurrentUserData.user_info.username;
        AccountStatus.text = GameController.Instance.CurrentUserData.user_info.status;
        if (GameController.Instance.CurrentUserData.user_info.exp_date == "")
        {
            ExpiryDate.text = "Unlimited";
        }
        else
        {
            ExpiryDate.text = (UIController.UnixTimeStampToDateTime(float.Parse(GameController.Instance.CurrentUserData.user_info.exp_date))).ToString("MMMM dd,yyyy");
        }

        if (int.Parse(GameController.Instance.CurrentUserData.user_info.is_trial) == 0)
        {
            IsTrial.text = "NO";
        }
        else
        {
            IsTrial.text = "YES";
        }
        ActiveConnection.text = GameController.Instance.CurrentUserData.user_info.active_cons;
        CreatedAt.text = (UIController.UnixTimeStampToDateTime(float.Parse(GameController.Instance.CurrentUserData.user_info.created_at))).ToString("MMMM dd,yyyy");
        MaxConnection.text = GameController.Instance.CurrentUserData.user_info.max_connections;
        Loader.Instance.Loaderdeactivation();
    }

    /// <summary>
    /// Closes the account panel and returns to the dashboard.
    /// </summary>
    public void BacktoDashboardFromUserInfo()
    {
        UserInfoPanel.SetActive(false);
        DashBoardPanel.SetActive(true);
    }
    #endregion

    #region AboutUs
    /// <summary>
    /// Opens the about panel in place of the dashboard.
    /// </summary>
    public void OpenAboutUs()
    {
        DashBoardPanel.SetActive(false);
        AboutUsPanel.SetActive(true);
    }

    /// <summary>
    /// Closes the about panel and returns to the dashboard.
    /// </summary>
    public void BaxkToDashboardFromAboutUs()
    {
        DashBoardPanel.SetActive(true);
        AboutUsPanel.SetActive(false);
    }
    #endregion

    #region Time
    /// <summary>
    /// Each frame writes the clock, in 12-hour form with AM/PM when PlayerTimeFormat is "hh" and in
    /// 24-hour form otherwise, plus the date. When the category grid width changes, it resizes
    /// every grid: dividing by 2.15 gives two columns with spare room, so a width of 1000 gives
    /// cells about 465.1 wide. The EPG grid divides by 4.1 for four columns, about 243.9 wide.
    /// </summary>
    private void Update()
    {
        if (PlayerPrefs.GetString("PlayerTimeFormat") == "hh")
        {
            TimeTxt.text = System.DateTime.Now.ToString("hh:mm tt");
        }
        else
        {
            TimeTxt.text = System.DateTime.Now.ToString("HH:mm");
        }
        DateTxt.text = System.DateTime.Now.ToString("MMMM dd,yyyy");

        float fltWidth = ChannelList_Parent.GetComponent<RectTransform>().rect.width;
        // Only the category grid width is watched; the other grids are resized at the same moment
        // and are assumed to change width together with it.
        if (fltCellSize != fltWidth)
        {
            fltCellSize = fltWidth;

            //Mainpanel channel
            ChannelList_Parent.GetComponent<GridLayoutGroup>().cellSize = new Vector2(fltWidth / 2.15f, 155.6f);

            //Channel Category panel
            float fltChannelWidth = ChannelListing_Parent.GetComponent<RectTransform>().rect.width;
            ChannelListing_Parent.GetComponent<GridLayoutGroup>().cellSize = new Vector2(fltChannelWidth / 2.15f, 155.6f);

            //Manage User list
            float fltmanageWidth = ManageUserList_Parent.GetComponent<RectTransform>().rect.width;
            ManageUserList_Parent.GetComponent<GridLayoutGroup>().cellSize = new Vector2(fltmanageWidth/2.15f, 160.0f);

            //EPg
            float fltEpgWidth = Epg_Parent.GetComponent<RectTransform>().rect.width;
            Epg_Parent.GetComponent<GridLayoutGroup>().cellSize = new Vector2(fltEpgWidth/4.1f, 150f);

            //Catchup
            float catchupWidth = CatchupChannelList_Parent.GetComponent<RectTransform>().rect.width;
            CatchupChannelList_Parent.GetComponent<GridLayoutGroup>().cellSize = new Vector2(catchupWidth / 2.15f, 155f);

            float catchupchWidth = CatchupChannelListing_Parent.GetComponent<RectTransform>().rect.width;
            CatchupChannelListing_Parent.GetComponent<GridLayoutGroup>().cellSize = new Vector2(catchupchWidth / 2.15f, 155.6f);

            float fltDateWidth = CatchupDateListing_Parent.GetComponent<RectTransform>().rect.width;
            CatchupDateListing_Parent.GetComponent<GridLayoutGroup>().cellSize = new Vector2(fltDateWidth / 2.15f, 155.6f);

            float catchupListWidth = CatchupListing_Parent.GetComponent<RectTransform>().rect.width;
            CatchupListing_Parent.GetComponent<GridLayoutGroup>().cellSize = new Vector2(catchupListWidth / 2.15f, 155.6f);

            //Screen Width,Height
            GameController.Instance.UIControllerInstance.intScreenHeight = Screen.height;
            GameController.Instance.UIControllerInstance.intScreenWidth = Screen.width;
        }
    }
    #endregion

    #region AboutUsMenuLinks
    /// <summary>
    /// Each about-menu handler opens a fixed store or website address with the system handler; the
    /// last one opens a new mail message instead.
    /// </summary>
    public void OpenAndroidAppLink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tvbox");
    }
    public void OpenSmarterPlayerLink()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.player&rdid=com.example.player");
    }
    public void OpeniOsAppLink()
    {
        Application.OpenURL("https://itunes.apple.com/us/app/example-tv/id0000000000?mt=8");
    }
    public void OpenWindowsLink()
    {
        Application.OpenURL("https://www.vendor.example/clients/cart.php?gid=29");
    }
    public void OpenMacLink()
    {
        Application.OpenURL("https://www.vendor.example/clients/dl.php?type=d&id=70");
    }
    public void OpenWebTvLink()
    {
        Application.OpenURL("https://www.vendor.example/clients/cart.php?gid=25");
    }
    public void OpenBillingSolutionLink()
    {

        Application.OpenURL("https://www.vendor.example/iptv-billing-solution/");
    }
    public void OpenWebsiteLink()
    {
        Application.OpenURL("http://vendor.example/");
    }
    public void OpenEmailLink()
    {
        Application.OpenURL("mailto:help@vendor.example");
    }
    #endregion
    #region OTHERS
    /// <summary>
    /// Acts on the selected dropdown entry: 0 returns to the dashboard with the loader around it, 1
    /// opens the refresh popup, 2 opens the sort panel with TopAdded hidden on the category list,
    /// and 3 opens the logout popup. Other values do nothing.
    /// </summary>
    public void MenuOption()
    {
        if (menuDropDown.value == 0)
        {
            Loader.Instance.LoaderActivation();
            ShowDashBoard();
            Loader.Instance.Loaderdeactivation();
        }
        else if (menuDropDown.value == 1)
        {
            RefreshLiveMoviesSeries.SetActive(true);
        }
        else if (menuDropDown.value == 2)
        {
            if (GameObject.Find("CategoryList"))
            {
                SortTopAdded.SetActive(false);
            }
            else
            {
                SortTopAdded.SetActive(true);
            }
            SortingPanel.SetActive(true);
        }
        else if (menuDropDown.value == 3)
        {
            LogoutPopupPanel.SetActive(true);
        }
    }
    #endregion
    /// <summary>
    /// Toggles the menu: an active object named MenuPanel means the menu is open, so it is hidden,
    /// and otherwise it is shown.
    /// </summary>
    public void ShowHideMenu()
    {
        if (GameObject.Find("MenuPanel"))
        {
            Menu.SetActive(false);
        }
        else
        {
            Menu.SetActive(true);
        }

    }

    private void Start()
    {
    }

    #region Epg
    /// <summary>
    /// Labels the EPG button as update when EPGDATA.bin exists and as install otherwise, shows the
    /// EPG panel and starts building its grid.
    /// </summary>
    public void GenerateEpgList()
    {
        if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
        {
            btnEpgInstall.text = GameController.Instance.EpgPanelBtnUpdateEpg;
        }
        else
        {
            btnEpgInstall.text = GameController.Instance.EpgPanelBtnInstallEpg;
        }
        EpgPanel.SetActive(true);
        StartCoroutine(GenerateList());
    }

    /// <summary>
    /// Only reports whether the cached icon file for a URL exists at the path ResolvePath builds.
    /// </summary>
    bool GetImagesFromResources(string fileName)
    {
        if (!File.Exists(ResolvePath(fileName)))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Turns an icon URL into a flat file name by removing /, ., :, = and ?, then adds .png under
    /// persistentDataPath; for example "a/b.c?d=e" becomes "abcde.png".
    /// </summary>
    private string ResolvePath(string fileName)
    {
        fileName = fileName.Replace("/", "");
        fileName = fileName.Replace(".", "");
        fileName = fileName.Replace(":", "");
        fileName = fileName.Replace("=", "");
        fileName = fileName.Replace("?", "");
        string path = Application.persistentDataPath + "/" + fileName + ".png";
        return path;
    }

    /// <summary>
    /// Builds the EPG table for the channel at GameController.channelIndex in the current category.
    /// It keeps the programmes whose channel equals that channel's epg_channel_id, ordered by
    /// start, loads the cached icon if present and clears the grid. It then adds four heading cells
    /// and four cells per programme (start, end, title, description), yielding after each
    /// programme. With the four-column grid from Update, each programme fills one row.
    /// </summary>
    IEnumerator GenerateList()
    {

        string strDesc = "";
        // EpgPrograme must be non-null on entry, since Clear runs before the list is replaced.
        GameController.Instance.EpgPrograme.Clear();
        GameController.Instance.EpgPrograme = null;
        GameController.Instance.currentAvailableChannel = GameController.Instance.CurrentCategories.availableChannel[GameController.Instance.channelIndex];
        // Start strings begin with a fixed-width yyyyMMddHHmmss timestamp, so ordering by the
        // string puts programmes in time order.
        GameController.Instance.EpgPrograme = GameController.Instance.CurrentEPGData.epgProgramme.FindAll(x => x.channel == GameController.Instance.currentAvailableChannel.epg_channel_id).OrderBy(o => o.start).ToList();

        EpgChannelName.text = GameController.Instance.currentAvailableChannel.name;

        // A missing or uncached icon falls back to the blank sprite.
        if (!string.IsNullOrEmpty(GameController.Instance.currentAvailableChannel.stream_icon))
        {
            if (GetImagesFromResources(GameController.Instance.currentAvailableChannel.stream_icon))
            {
                // Repeats ResolvePath's character removal to rebuild the cached file name.
                string path = GameController.Instance.currentAvailableChannel.stream_icon.Replace("/", "");
                path = path.Replace(".", "");
                path = path.Replace(":", "");
                path = path.Replace("=", "");
                path = path.Replace("?", "");
                path += ".png";
                byte[] pngBytes = File.ReadAllBytes(Application.persistentDataPath + "/" + path);
                // LoadImage replaces the 50 by 50 placeholder size with the image's own size, so
                // the sprite rect uses the loaded width and height; the pivot is the lower-left
                // corner.
                Texture2D texture = new Texture2D(50, 50);
                texture.LoadImage(pngBytes);
                texture.Apply();
                EpgChannelImage.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0, 0));
            }
            else
            {
                EpgChannelImage.sprite = EpgChannelImageBlank;
            }
        }
        else
        {
            EpgChannelImage.sprite = EpgChannelImageBlank;
        }
        for (int i = 0; i < Epg_Parent.childCount; i++)
        {
            Destroy(Epg_Parent.GetChild(i).gameObject);

        }

        // All four headings use the start template with the heading font; data rows use separate
        // templates for end, title and description.
        GameObject objStartHeading = Instantiate(EpgStartTemplate, Epg_Parent);
        objStartHeading.transform.localScale = Vector3.one;
        objStartHeading.GetComponent<EpgTemplate>().Init(GameController.Instance.EpgStartTime, fonts[1]);

        GameObject objEndHeading = Instantiate(EpgStartTemplate, Epg_Parent);
        objEndHeading.transform.localScale = Vector3.one;
        objEndHeading.GetComponent<EpgTemplate>().Init(GameController.Instance.EpgEndTime, fonts[1]);

        GameObject objTitleHeading = Instantiate(EpgStartTemplate, Epg_Parent);
        objTitleHeading.transform.localScale = Vector3.one;
        objTitleHeading.GetComponent<EpgTemplate>().Init(GameController.Instance.EpgTitle, fonts[1]);

        GameObject objDescHeading = Instantiate(EpgStartTemplate, Epg_Parent);
        objDescHeading.transform.localScale = Vector3.one;
        objDescHeading.GetComponent<EpgTemplate>().Init(GameController.Instance.EpgDesc, fonts[1]);

        if (GameController.Instance.EpgPrograme.Count > 0)
        {
            EpgRecordNotFound.SetActive(false);
            ObjEpgInstall.SetActive(false);
            // Builds the source time offset from the text after the space in the first programme's
            // start. For "+0530", Substring(0,3) is "+05", giving 5 hours, and "+" plus "30" gives
            // 30 minutes, so 5:30; for "-0500" the sign is kept on both parts, giving -5:00. Every
            // programme is shifted with this one offset.
            TimeSpan ts = new TimeSpan(int.Parse(GameController.Instance.EpgPrograme[0].start.Split(' ')[1].Substring(0, 3)), int.Parse(GameController.Instance.EpgPrograme[0].start.Split(' ')[1].Substring(0, 1) + GameController.Instance.EpgPrograme[0].start.Split(' ')[1].Substring(3, 2)), 00);

            for (int i = 0; i < GameController.Instance.EpgPrograme.Count; i++)
            {
                // Reshapes yyyyMMddHHmmss into yyyy/MM/dd HH:mm:ss so Convert.ToDateTime can read
                // it with the current culture.
                string startDay = GameController.Instance.EpgPrograme[i].start.Split(' ')[0].Substring(0, 4) + "/" +
                 GameController.Instance.EpgPrograme[i].start.Split(' ')[0].Substring(4, 2) + "/" +
                 GameController.Instance.EpgPrograme[i].start.Split(' ')[0].Substring(6, 2) + " " +
                 GameController.Instance.EpgPrograme[i].start.Split(' ')[0].Substring(8, 2) + ":" +
                 GameController.Instance.EpgPrograme[i].start.Split(' ')[0].Substring(10, 2) + ":" +
                 GameController.Instance.EpgPrograme[i].start.Split(' ')[0].Substring(12, 2);

                string endDay = GameController.Instance.EpgPrograme[i].stop.Split(' ')[0].Substring(0, 4) + "/" +
                GameController.Instance.EpgPrograme[i].stop.Split(' ')[0].Substring(4, 2) + "/" +
                GameController.Instance.EpgPrograme[i].stop.Split(' ')[0].Substring(6, 2) + " " +
                GameController.Instance.EpgPrograme[i].stop.Split(' ')[0].Substring(8, 2) + ":" +
                GameController.Instance.EpgPrograme[i].stop.Split(' ')[0].Substring(10, 2) + ":" +
                GameController.Instance.EpgPrograme[i].stop.Split(' ')[0].Substring(12, 2);


                // Moves the time from the source offset to the device's current offset: with a
                // source of +0000 and a device at +0100, one hour is added.
                DateTime dtServerTime = Convert.ToDateTime(startDay).Add(TimeZoneInfo.Local.GetUtcOffset(System.DateTime.UtcNow) - ts);
                DateTime dtEndTime = Convert.ToDateTime(endDay).Add(TimeZoneInfo.Local.GetUtcOffset(System.DateTime.UtcNow) - ts);
                GameObject objStart = Instantiate(EpgStartTemplate, Epg_Parent);
                objStart.transform.localScale = Vector3.one;
                // Start and end cells follow the same 12- or 24-hour choice as the clock in
                // Update.
                if (PlayerPrefs.GetString("PlayerTimeFormat") == "hh")
                {
                    objStart.GetComponent<EpgTemplate>().Init(dtServerTime.ToString("dd-MMM-yyyy hh:mm tt"), fonts[0]);
                }
                else
                {
                    objStart.GetComponent<EpgTemplate>().Init(dtServerTime.ToString("dd-MMM-yyyy HH:mm"), fonts[0]);
                }

                GameObject objEnd = Instantiate(EpgEndTimeTemplate, Epg_Parent);
                objEnd.transform.localScale = Vector3.one;
                if (PlayerPrefs.GetString("PlayerTimeFormat") == "hh")
                {
                    objEnd.GetComponent<EpgTemplate>().Init(dtEndTime.ToString("dd-MMM-yyyy hh:mm tt"), fonts[0]);
                }
                else
                {
                    objEnd.GetComponent<EpgTemplate>().Init(dtEndTime.ToString("dd-MMM-yyyy HH:mm"), fonts[0]);
                }

                GameObject objTitle = Instantiate(EpgTitleTemplate, Epg_Parent);
                objTitle.transform.localScale = Vector3.one;
                objTitle.GetComponent<EpgTemplate>().Init(GameController.Instance.EpgPrograme[i].title, fonts[0]);

                // Descriptions over 150 characters keep the first 149 and gain "...", so a
                // 200-character text becomes 152. A null desc would throw at Length.
                if (GameController.Instance.EpgPrograme[i].desc.Length > 150)
                {
                    strDesc = GameController.Instance.EpgPrograme[i].desc.Substring(0, 149) + "...";
                }
                else
                {
                    strDesc = GameController.Instance.EpgPrograme[i].desc;
                }

                GameObject objDesc = Instantiate(EpgDescTemplate, Epg_Parent);
                objDesc.transform.localScale = Vector3.one;
                objDesc.GetComponent<EpgTemplate>().Init(strDesc, fonts[0]);
                yield return true;
            }
        }
        else
        {
            // With no programmes, the not-found label and the install button are shown instead.
            EpgRecordNotFound.SetActive(true);
            ObjEpgInstall.SetActive(true);
        }

    }
    #endregion

    #region Catchup
    /// <summary>
    /// Clears old catch-up category rows, shows the catch-up category panel and the loader, and
    /// starts the build.
    /// </summary>
    public void OpenCatchupCatergoryListPanel()
    {
        DashBoardPanel.SetActive(false);
        for (int i = 0; i < CatchupChannelList_Parent.childCount; i++)
        {
            Destroy(CatchupChannelList_Parent.GetChild(i).gameObject);
        }
        CatchupCatergoryListPanel.SetActive(true);
        Loader.Instance.LoaderActivation();
        StartCoroutine(CreateCatchupCategory());
    }

    /// <summary>
    /// For each live category, keeps the channels whose tv_archive is 1 and adds a catch-up row
    /// with their count and list when there are any, yielding after each row. The empty label shows
    /// when no category had any archived channel, and the loader is hidden at the end.
    /// </summary>
    IEnumerator CreateCatchupCategory()
    {
        bool blnIscatchup = false;
        for (int i = 0; i < GameController.Instance.CurrentUserChannels.categories_LiveStream.Count; i++)
        {
            var channel = GameController.Instance.CurrentUserChannels.categories_LiveStream[i].availableChannel.Where(o => o.tv_archive == 1);
            availablecatchupChannel = channel.ToList();
            if (availablecatchupChannel.Count > 0)
            {
                blnIscatchup = true;
                GameObject catchupObj = Instantiate(CatchupChannelTemplate, CatchupChannelList_Parent);
                catchupObj.transform.localScale = Vector3.one;
                catchupObj.GetComponent<Categorys>().InitCatchup(GameController.Instance.CurrentUserChannels.categories_LiveStream[i].category_name,
                  availablecatchupChannel.Count.ToString(),
                  availablecatchupChannel);
                yield return true;
            }
        }
        if (!blnIscatchup)
        {
            Catchupchannel_Text.SetActive(true);
        }
        else
        {
            Catchupchannel_Text.SetActive(false);
        }
        Loader.Instance.Loaderdeactivation();
    }
    #region BackButton
    /// <summary>
    /// Returns from the catch-up channel list to the catch-up categories.
    /// </summary>
    public void BackCatchupChannelListPanelToCatchupCategory()
    {
        DashBoardPanel.SetActive(false);
        ManageUserPanel.SetActive(false);
        loginPanel.SetActive(false);
        CatchupChannelListPanel.SetActive(false);
        CatchupCatergoryListPanel.SetActive(true);
    }
    #endregion
    #region Catchup Channel list
    /// <summary>
    /// Passing a list selects the catch-up overload of CreateChannelList, not the live one that
    /// takes a Categories object.
    /// </summary>
    public void OpenCatchuphannelListPanel(List<AvailableChannel> CatchupChannel)
    {
        Loader.Instance.LoaderActivation();
        StartCoroutine(CreateChannelList(CatchupChannel));
    }

    /// <summary>
    /// Catch-up variant of the channel list. It uses the same search filter and the same yield
    /// every 100 rows, tags rows CATCHUP and uses a fixed CATCH UP heading; no sort order is
    /// applied.
    /// </summary>
    IEnumerator CreateChannelList(List<AvailableChannel> CatchupChannel)
    {
        for (int i = 0; i < CatchupChannelListing_Parent.childCount; i++)
        {
            Destroy(CatchupChannelListing_Parent.GetChild(i).gameObject);
        }

        CatchupCatergoryListPanel.SetActive(false);
        CatchupChannelListPanel.SetActive(true);
        GetComponent<UIController>().SetLiveChannelHeading("<size=50>" + GameController.Instance.LiveTvHeading + " |</size> CATCH UP");

        if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.ChannelSearch_InputField.text))
        {
            var channel = CatchupChannel.Where(x =>
                     x.name.ToLower().Contains(GameController.Instance.UIControllerInstance.ChannelSearch_InputField.text.ToLower()));
            AvailableChannelLive = channel.ToList();
            if (AvailableChannelLive.Count == 0)
            {
                CatchupchannelList_Text.SetActive(true);
            }
            else
            {
                CatchupchannelList_Text.SetActive(false);
            }

            for (int i = 0; i < AvailableChannelLive.Count; i++)
            {
                GameObject obj = Instantiate(CatchupChannelLISTTemplate, CatchupChannelListing_Parent);
                obj.transform.localScale = Vector3.one;
                obj.GetComponent<CateegoryTemplate>().Init(AvailableChannelLive[i], "CATCHUP");
                if (i % 100 == 0)
                {
                    yield return true;
                }
            }
        }
        else
        {
            if (CatchupChannel.Count == 0)
            {
                CatchupchannelList_Text.SetActive(true);
            }
            else
            {
                CatchupchannelList_Text.SetActive(false);
            }
            for (int i = 0; i < CatchupChannel.Count; i++)
            {
                GameObject obj = Instantiate(CatchupChannelLISTTemplate, CatchupChannelListing_Parent);
                obj.transform.localScale = Vector3.one;
                obj.GetComponent<CateegoryTemplate>().Init(CatchupChannel[i], "CATCHUP");
                if (i % 100 == 0)
                {
                    yield return true;
                }
            }
        }
        Loader.Instance.Loaderdeactivation();
    }
    #endregion
    #region CatchupDateList
    /// <summary>
    /// Parses the catch-up JSON with LitJson into currentCatchupData, keeps the listings that are
    /// not playing now and have an archive, ordered by end, and adds one date row per calendar day
    /// of start, newest first. Callers must start it as a coroutine; it hides the loader when done.
    /// </summary>
    public IEnumerator CreateCatchupDateList(string jsonString, int streamid, string name)
    {
        GameController.Instance.currentCatchupData = JsonMapper.ToObject<CATCHUPDATA>(jsonString);

        List<Catchup> catchupHasArchieve = GameController.Instance.currentCatchupData.epg_listings.FindAll(p => p.now_playing == 0 && p.has_archive == 1)
            .OrderBy(o => o.end).ToList();

        // Groups by the dd-MMM-yyyy form of start and keeps the first entry of each group as the
        // day's representative, then sorts days by the start string in descending order. Start
        // must be readable by Convert.ToDateTime.
        List<Catchup> dtCatchup = catchupHasArchieve.GroupBy(c => Convert.ToDateTime(c.start).ToString("dd-MMM-yyyy"))
            .Select(g => g.First()).OrderByDescending(x => x.start).ToList();

        // The empty label follows the number of archived listings, not the number of days.
        if (catchupHasArchieve.Count == 0)
        {
            CatchupDateList_Text.SetActive(true);
        }
        else
        {
            CatchupDateList_Text.SetActive(false);
        }
        for (int i = 0; i < dtCatchup.Count; i++)
        {
            // Finds a day's entries by looking for yyyy-MM-dd inside the start string, so start is
            // expected to carry the date in that form.
            List<Catchup> dateCatchups = catchupHasArchieve.FindAll(x => x.start.Contains(Convert.ToDateTime(dtCatchup[i].start).ToString("yyyy-MM-dd")));
            GameObject obj = Instantiate(CatchupDateLISTTemplate, CatchupDateListing_Parent);
            obj.transform.localScale = Vector3.one;
            obj.GetComponent<Categorys>().InitCatchupDate(Convert.ToDateTime(dtCatchup[i].start).ToString("dd-MMM-yyyy"),
              dateCatchups.Count.ToString(),
              dateCatchups, streamid, name);
            if (i % 100 == 0)
            {
                yield return true;
            }
        }
        Loader.Instance.Loaderdeactivation();
    }

    #endregion
    #region CatchupList
    /// <summary>
    /// Shows the loader and starts building the programme list for one catch-up day.
    /// </summary>
    public void OpenCatchupListPanel(List<Catchup> CatchupList, string strDate, int Streamid)
    {
        Loader.Instance.LoaderActivation();
        StartCoroutine(CreateCatchupList(CatchupList, strDate, Streamid));
    }

    /// <summary>
    /// Clears old rows, swaps the date panel for the programme panel, shows the date as heading and
    /// adds one CateegoryTemplate row per programme with the stream id, yielding every 100 rows and
    /// hiding the loader at the end.
    /// </summary>
    IEnumerator CreateCatchupList(List<Catchup> CatchupChannel, string strDate, int Streamid)
    {
        for (int i = 0; i < CatchupListing_Parent.childCount; i++)
        {
            Destroy(CatchupListing_Parent.GetChild(i).gameObject);
        }
        CatchupDateListPanel.SetActive(false);
        CatchupListPanel.SetActive(true);
        GameController.Instance.UIControllerInstance.CatchupHeading.text = strDate;

        if (CatchupChannel.Count == 0)
        {
            CatchupList_Text.SetActive(true);
        }
        else
        {
            CatchupList_Text.SetActive(false);
        }


        for (int i = 0; i < CatchupChannel.Count; i++)
        {
            GameObject obj = Instantiate(CatchupLISTTemplate, CatchupListing_Parent);
            obj.transform.localScale = Vector3.one;
            obj.GetComponent<CateegoryTemplate>().InitCatchup(CatchupChannel[i], Streamid);
            if (i % 100 == 0)
            {
                yield return true;
            }
        }
        Loader.Instance.Loaderdeactivation();
    }
    #endregion
    #endregion
    #region Subtitle AudioTrack
    /// <summary>
    /// Rebuilds the track pickers from the movie player's SpuTracks and AudioTracks. Each row gets
    /// the track name, its index in the array, and SUB or AUDIO; the not-found labels show for
    /// empty arrays.
    /// </summary>
    public void CreateSubtitleAudioTrackList()
    {
        for (int i = 0; i < SubtitleList_Parent.childCount; i++)
        {
            Destroy(SubtitleList_Parent.GetChild(i).gameObject);
        }
        for (int i = 0; i < AudioList_Parent.childCount; i++)
        {
            Destroy(AudioList_Parent.GetChild(i).gameObject);
        }

        NoSubtitleFound.SetActive(GameController.Instance.UMP_Mov.SpuTracks.Length == 0);
        for (int i = 0; i < GameController.Instance.UMP_Mov.SpuTracks.Length; i++)
        {
            GameObject obj = Instantiate(SubtitleTemplate, SubtitleList_Parent);
            obj.transform.localScale = Vector3.one;
            obj.GetComponent<SubtitleAudioTrackTemplate>().Init(GameController.Instance.UMP_Mov.SpuTracks[i].Name, i, "SUB");
        }

        NoAudioFound.SetActive(GameController.Instance.UMP_Mov.AudioTracks.Length == 0);
        for (int i = 0; i < GameController.Instance.UMP_Mov.AudioTracks.Length; i++)
        {
            GameObject obj = Instantiate(AudioTemplate, AudioList_Parent);
            obj.transform.localScale = Vector3.one;
            obj.GetComponent<SubtitleAudioTrackTemplate>().Init(GameController.Instance.UMP_Mov.AudioTracks[i].Name, i, "AUDIO");
        }
    }
    #endregion
    #region Back Grid Page
    /// <summary>
    /// Back button of the grid. A first press closes and clears an open grid search box. Otherwise
    /// it hides the grid, clears blnMore and rebuilds the list the grid came from.
    /// </summary>
    public void BackFromGridPanel()
    {
        if (GameObject.Find("InputFieldGrid"))
        {
            if (!string.IsNullOrEmpty(GameController.Instance.UIControllerInstance.Grid_InputField.text))
            {
                GameController.Instance.UIControllerInstance.Grid_InputField.text = null;
            }
            GameController.Instance.UIControllerInstance.objGrid_InputField.SetActive(false);
        }
        else
        {
            GameController.Instance.ScreenHandlerInstance.MovieListGridPanel.SetActive(false);
            GameController.Instance.blnMore = false;

            // SERIES, and EPISODE reached without blnEpisode, go back to series rows; MOVIES goes
            // back to movie rows; EPISODE with blnEpisode reopens the episode list.
            if (strPanelHeading == "SERIES" || (strPanelHeading == "EPISODE" && !blnEpisode))
            {
                Call_CreateSeriesStreambyCategory();
                MovieListPanel.SetActive(true);
            }
            else if (strPanelHeading == "MOVIES")
            {
                Call_CreateMovieListbyCategory();
                MovieListPanel.SetActive(true);
            }
            else
            {
                if (blnEpisode)
                {
                    CallCreateEpisodeListPanel(true);
                }
            }
        }
        // The grid no-record label is hidden in both branches.
        GameController.Instance.UIControllerInstance.GridNorecordFound.gameObject.SetActive(false);
    }
    #endregion
    #region Back Movie/Serie Info Page
    /// <summary>
    /// When blnMore is set, the info panel was opened from the grid, so going back shows the grid
    /// again. Otherwise MOVIES returns to movie rows and EPISODE to series rows; any other heading
    /// leaves the panels unchanged.
    /// </summary>
    public void BackFromInfoPanel()
    {
        if (GameController.Instance.blnMore)
        {
            MovieInfoPanel.SetActive(false);
            SeriesInfoPanel.SetActive(false);
            MovieListGridPanel.SetActive(true);
        }
        else
        {
            if (strPanelHeading == "MOVIES" && !GameController.Instance.blnMore)
            {
                BackMovieListPanel();
            }
            else if (strPanelHeading == "EPISODE" && !GameController.Instance.blnMore)
            {
                BackSeriesToMovieListPanel();
            }
        }

    }
    #endregion
    #region Sorting Grid
    /// <summary>
    /// Default rebuilds the order by stream_id from the master movie category of the same name.
    /// That name must exist in categories_Movie, or Find returns null and the next access throws.
    /// The other orders sort the current list, and the result goes to the grid before Reload
    /// redraws it.
    /// </summary>
    public IEnumerator SortMovieGrid()
    {
        if (GameController.Instance.CurrentUserData.SortData.SortMovieGrid == "Default")
        {
            List<Categories> categorieslist = GameController.Instance.CurrentUserChannels.categories_Movie;
            Categories category = categorieslist.Find(c => c.category_name == GameController.Instance.CurrentCategories.category_name);
            GameController.Instance.CurrentCategories.availableChannel
          = category.availableChannel.OrderBy(o => o.stream_id).ToList();
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortMovieGrid == "Ascending")
        {
            GameController.Instance.CurrentCategories.availableChannel
          = GameController.Instance.CurrentCategories.availableChannel.OrderBy(o => o.name).ToList();
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortMovieGrid == "Descending")
        {
            GameController.Instance.CurrentCategories.availableChannel
               = GameController.Instance.CurrentCategories.availableChannel.OrderByDescending(o => o.name).ToList();
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortMovieGrid == "TopAdded")
        {
            GameController.Instance.CurrentCategories.availableChannel
               = GameController.Instance.CurrentCategories.availableChannel.OrderByDescending(o => o.added).ToList();
        }
        SingletonMono<IPTVMovieInfinity>.instance.MoviesChannel = GameController.Instance.CurrentCategories.availableChannel;
        SingletonMono<IPTVMovieInfinity>.instance.Reload();
        yield return new WaitForSeconds(0);
    }
    /// <summary>
    /// Series grid counterpart: Default restores series_id order from the master series category of
    /// the same name, names sort Ascending and Descending, and TopAdded sorts by last_modified
    /// descending.
    /// </summary>
    public IEnumerator SortSeriesGrid()
    {
        if (GameController.Instance.CurrentUserData.SortData.SortSeriesgrid == "Default")
        {
            List<Categories> categorieslist = GameController.Instance.CurrentUserChannels.categories_SeriesStream;
            Categories category = categorieslist.Find(c => c.category_name == GameController.Instance.CurrentCategories.category_name);
            GameController.Instance.CurrentCategories.availableChannel_Stream
              = category.availableChannel_Stream.OrderBy(o => o.series_id).ToList();
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortSeriesgrid == "Ascending")
        {
            GameController.Instance.CurrentCategories.availableChannel_Stream
            = GameController.Instance.CurrentCategories.availableChannel_Stream.OrderBy(o => o.name).ToList();
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortSeriesgrid == "Descending")
        {
            GameController.Instance.CurrentCategories.availableChannel_Stream
               = GameController.Instance.CurrentCategories.availableChannel_Stream.OrderByDescending(o => o.name).ToList();
        }
        else if (GameController.Instance.CurrentUserData.SortData.SortSeriesgrid == "TopAdded")
        {
            GameController.Instance.CurrentCategories.availableChannel_Stream
               = GameController.Instance.CurrentCategories.availableChannel_Stream.OrderByDescending(o => o.last_modified).ToList();
        }
        SingletonMono<IPTVMovieInfinity>.instance.Series = GameController.Instance.CurrentCategories.availableChannel_Stream;
        SingletonMono<IPTVMovieInfinity>.instance.Reload();
        yield return new WaitForSeconds(0);
    }
    #endregion

    #region Vertical
    /// <summary>
    /// Wraps one adapter in an array and forwards to the array overload with the same flags.
    /// </summary>
    public void Init(ISRIA adapter, bool addGravityCommand = true, bool addItemEdgeFreezeCommand = true, bool addContentEdgeFreezeCommand = true, bool addServerDelaySetting = true, bool addOneItemAddRemovePanel = true)
    {
        Init(new ISRIA[] { adapter }, addGravityCommand, addItemEdgeFreezeCommand, addContentEdgeFreezeCommand, addServerDelaySetting, addOneItemAddRemovePanel);
    }

    private ISRIA[] _Adapters;

    /// <summary>
    /// Stores the given adapter array in _Adapters.
    /// </summary>
    public void Init(ISRIA[] adapters, bool addGravityCommand = true, bool addItemEdgeFreezeCommand = true, bool addContentEdgeFreezeCommand = true, bool addServerDelaySetting = true, bool addOneItemAddRemovePanel = true)
    {
        _Adapters = adapters;

    }
    #endregion
}
