// The host's part: the Unity scene the scripts were written against, built in code. One main object
// holds the components the scripts reach with GetComponent; panels under a canvas are named as the
// scripts find them; item templates sit under an inactive holder, like prefab assets. Every serialized
// reference the wiring below leaves null gets a blank object of its type, named after the field, by
// one reflection pass. The scene is built inactive and wired, then activated, as after a scene load.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using frame8.ScrollRectItemsAdapter;
using OneP.InfinityScrollView;
using UObject = UnityEngine.Object;

/// <summary>
/// Build reparses the text specs into the dictionaries below, keyed "Class.field". The reflection
/// pass (Fill and Obtain) reads those dictionaries to decide each blank's name, parent, extra
/// components, array length or shared object.
/// </summary>
public static class Scene
{
    // Canvas children, in order ("Class.field" sets the class for the bare fields after it; "=Name" names
    // the object as the scripts find it with GameObject.Find). All start hidden: Start shows the first.
    const string Panels = @"ScreenHandler.ClientLoginPanel loginPanel DashBoardPanel ManageUserPanel
        CatergoryListPanel=CategoryList ChannelListPanel=ChannelList MovieListPanel=MovieList
        MovieListGridPanel=MovieListGrid MovieInfoPanel SeriesInfoPanel UserInfoPanel AboutUsPanel
        CatchupCatergoryListPanel CatchupChannelListPanel CatchupDateListPanel CatchupListPanel EpgPanel
        GameController.umpPlayerObj_Live=VideoPanel_Live_UMP umpPlayerObj_Mov=VideoPanel_movie_UMP umpPlayerObj_Cat
        Language.LanuagePanel ZTest.layerPanel ScreenHandler.Menu=MenuPanel SortingPanel RefreshLiveMoviesSeries
        LogoutPopupPanel ExitPopup GameController.logout objResumePopup UIController.ParentalControlPanel
        ParentalControlPassPanel ParentalControlUpdatePinPanel Loader.LoaderObj";

    // Where a field's blank goes (parent: fields); unlisted ones go under their owner.
    const string Places = @"
        ClientLoginPanel: UIController.ClientUserName_InputField ClientPassword_InputField toggleCheckbox TogglePassShowHideClient multiDnsDropdown
            Language.LoginDetails UserNamePlaceholder PasswordPlaceholder RememberMe LoginButton
        loginPanel: UIController.NickName_InputField Link_InputField LinkDropDown UserName_InputField Password_InputField TogglePassShowHide ManageUserBTN
            Language.MagLoginDetails NickNamePlaceholder Linkplaceholder ManageUser MagUserNamePlaceholder MagPasswordPlaceholder AddUserButton
        ManageUserPanel: ScreenHandler.ManageUserList_Parent Language.MUHeadingtext
        DashBoardPanel: UIController.Dasboard_TimeTxt Dasboard_DateTxt Dasboard_LoggedInNicKNameTxt Dasboard_ExpDateTxt btnSwitchUser
            ClientDasboard_LoggedInNicKNameTxt DashboardAboutus EpgRefreshTextDashbord Language.Live Movies Series Catchup
            CatchupComingSoon Recording RecordingComingSoon InstallEpg Settings SwitchUser MyAccount Logout Loggedin Aboutus
        CategoryList: ScreenHandler.ChannelList_Parent TimeTxt DateTxt UIController.ChannleListPanelheading ChannleList_TimeTxt
            ChannleList_DateTxt Language.CLHeadingtext CLNoRecordFound
        ChannelList: ScreenHandler.ChannelListing_Parent UIController.objChannelSearch_InputField=InputFieldChannel LiveChannelheading
            Language.ChLHeadingtext SearchBarPlaceholder ChLNoRecordFound
        UIController.objChannelSearch_InputField: UIController.objChannelSearchBoxClear
        MovieList: ScreenHandler.MovieList_Parent_category UIController.objMovieSearch_InputField=InputFieldMovie MovieChannelheading
            Episodeheading Language.MHeadingtext MSearchBarPlaceholder MNoRecordFound
        UIController.objMovieSearch_InputField: UIController.objMovieSearchBoxClear
        MovieListGrid: ScreenHandler.CategoryName UIController.objGrid_InputField=InputFieldGrid GridNorecordFound IPTVMovieInfinity.verticleScroll
        UIController.objGrid_InputField: UIController.objGridSearchBoxClear
        MovieInfoPanel: MovieInformation.* Language.MiHeadingtext Directedby Duration ReleaseDate Genere StarCast WatchTrailer
        MovieInformation.AddToFavBtn: Language.AddToFav
        MovieInformation.RemoveToFavBtn: Language.RemoveToFav
        MovieInformation.play_Btn: UIController.PlayMov
        SeriesInfoPanel: SeriesInformation.* Language.SHeadingtext SDirectedby SDuration SReleaseDate SGenere SStarCast Seasons
        SeriesInformation.AddToFavBtn: Language.SAddToFav
        SeriesInformation.RemoveToFavBtn: Language.SRemoveToFav
        SeriesInformation.PlayButton: UIController.PlaySeries
        UserInfoPanel: ScreenHandler.Username AccountStatus ExpiryDate IsTrial ActiveConnection CreatedAt MaxConnection
            Language.Headingtext IbluserName IblAccountStatus IblExpiryDate IsTrial IblActiveConnection IblCreatedAt IblMaxConnection IblLogoutText
        CatchupCatergoryListPanel: ScreenHandler.CatchupChannelList_Parent Catchupchannel_Text Language.CatchupHeading
        CatchupChannelListPanel: ScreenHandler.CatchupChannelListing_Parent CatchupchannelList_Text Language.CatchupChannelHeading
        CatchupDateListPanel: ScreenHandler.CatchupDateListing_Parent CatchupDateList_Text UIController.CatchupDateHeading
        CatchupListPanel: ScreenHandler.CatchupListing_Parent CatchupList_Text UIController.CatchupHeading
        EpgPanel: ScreenHandler.Epg_Parent EpgChannelName EpgChannelImage Epg_StartImg Epg_EndImg Epg_TitleImg Epg_Descimg ObjEpgInstall
            btnEpgInstall Language.EpgNoRecordFound
        VideoPanel_Live_UMP: GameController.UMP_Live umpRawImage_Live RawPanel_Live LiveVideoPanel.VideoPanelChannel_Parent
            UIController.VideoPanelSearch_Text VideoPanelSearchClear InnerCircleRawImageLive toggleMute playerToolsPanel NowProgrammeTime
            NextProgrammeTime LiveSlider objNowPlaying objNextPlaying Language.LiveTvBack LiveTvNow LiveTvNowInfo LiveTvNext
            LiveTvNextInfo LiveTvError NoRecordFoundPlayer
        VideoPanel_movie_UMP: GameController.UMP_Mov umpRawImage_Mov RawPanel_Mov MediaPlayedTime MediaTotalTime MedaiSlider
            MovieInformation.movieImage_OnVlcPanel moviename_OnVlcPanel SeriesInformation.Seriesname_OnVlcPanel UIController.InnerCircleRawImage
            toggleMuteMov ScreenHandler.SubtitleList_Parent NoSubtitleFound AudioList_Parent NoAudioFound VideoController.ToggleButtonVlc
            Language.MovieBack MovTvError
        umpPlayerObj_Cat: GameController.UMP_Cat umpRawImage_Cat RawPanel_Cat MediaPlayedTimeCat MediaTotalTimeCat MedaiSliderCat
            UIController.ErrorTextCat InnerCircleRawImageCat
        LanuagePanel: Language.LanguageSlider SelectLanguage TimeFormat HourFormat HourFormt Automation AutoUpChMoviesSeries AutoUpEpg
            StreamFormat ParentalControl ParentalControlSetPin ParentalControlUpdatePin GameController.AutoUpdateToggleChannel
            AutoUpdateToggleEpg ToggleTimeFormat12 SpriteTimeFormat12 ToggleTimeFormat24 SpriteTimeFormat24 StreamFormatToggle1
            StreamFormatToggle2 StreamFormatToggle3 UIController.btnSetParental btnSetParentalPin
        MenuPanel: ScreenHandler.menuDropDown Language.Home RefreshChannelsMoviesandSeries Sort MenuLogout Home2
            RefreshChannelsMoviesandSeries2 MenuLogout2
        SortingPanel: ScreenHandler.SortTopAdded imgDefault imgAtoZ imgZtoA imgTopAdded Language.SortingText Default TopAdded
        RefreshLiveMoviesSeries: Language.RefresText RefreshNo RefreshYES
        LogoutPopupPanel: Language.LogOut No Yes
        ExitPopup: Language.ExitText ExNo ExYes
        logout: Language.DeleteUser DNo DYes
        objResumePopup: GameController.PopupMovieText Language.RecentWatchHeading RecentWatchStart RecentWatchResume
        ParentalControlPanel: UIController.inputPatentalPass inputPatentalConfirmPass Language.ParentalControlSetPass
        ParentalControlPassPanel: UIController.inputPatentalCheckPass Language.ParentalControlPass
        ParentalControlUpdatePinPanel: UIController.inputPatentalPassOld inputPatentalPassUpdate inputPatentalConfirmPassUpdate
            Language.ParentalControlUpdatePass
        LoaderObj: Language.LoaderText
        Templates: ScreenHandler.ManageUserListTemplate ChannelTemplate ChannelLISTTemplate MovieListTemplate MovieListTemplate_category
            SeasonListTemplate CatchupChannelTemplate CatchupChannelLISTTemplate CatchupDateLISTTemplate CatchupLISTTemplate
            EpgStartTemplate EpgEndTimeTemplate EpgTitleTemplate EpgDescTemplate SubtitleTemplate AudioTemplate
            LiveVideoPanel.VideoPanelChannelTemplate InfinityScrollView.itemTemplate=IPTVMovieItems
        movieCategory.iptv: movieCategory.movieListParent";

    // Fields that are the same object as another field (the Text of a GameObject the scripts show/hide, an
    // InputField on the object found by name, a button's label).
    const string Aliases = @"UIController.ChannelSearch_InputField=UIController.objChannelSearch_InputField
        UIController.MovieSearch_InputField=UIController.objMovieSearch_InputField UIController.Grid_InputField=UIController.objGrid_InputField
        ScreenHandler.channel_Text=Language.CLNoRecordFound ScreenHandler.channelList_Text=Language.ChLNoRecordFound
        ScreenHandler.MovieListCategory_Text=Language.MNoRecordFound ScreenHandler.EpgRecordNotFound=Language.EpgNoRecordFound
        ScreenHandler.NoRecordFoundPlayer=Language.NoRecordFoundPlayer UIController.ErrorTextLive=Language.LiveTvError
        UIController.ErrorText=Language.MovTvError UIController.NowPlaying=Language.LiveTvNowInfo UIController.nextProgramme=Language.LiveTvNextInfo
        UIController.AddFavTextMov=Language.AddToFav UIController.RemoveFavTextMov=Language.RemoveToFav UIController.AddFavTextSeries=Language.SAddToFav
        UIController.RemoveFavTextSeries=Language.SRemoveToFav UIController.SeasonsText=Language.Seasons UIController.WatchMov=Language.WatchTrailer
        movieCategory.objPrefabLeftButton=movieCategory.prefabLeftButton movieCategory.objPrefabRightButton=movieCategory.prefabRightButton
        ZTest.MP_Mov=ZTest.layerPanel";

    // Components a field's object carries besides its field type (components: fields).
    const string Components = @"
        Button ManageUser: ScreenHandler.ManageUserListTemplate
        Button Categorys: ScreenHandler.ChannelTemplate CatchupChannelTemplate CatchupDateLISTTemplate
        Button CateegoryTemplate: ScreenHandler.ChannelLISTTemplate CatchupChannelLISTTemplate CatchupLISTTemplate
        movieCategory: ScreenHandler.MovieListTemplate_category
        EpgTemplate: ScreenHandler.EpgStartTemplate EpgEndTimeTemplate EpgTitleTemplate EpgDescTemplate
        Toggle SubtitleAudioTrackTemplate: ScreenHandler.SubtitleTemplate AudioTemplate
        Button VideoPanelChannel: LiveVideoPanel.VideoPanelChannelTemplate
        IPTVMovieItems: InfinityScrollView.itemTemplate
        Button: IPTVMovieItems.item1 item2 item3 item4 item5 item6 item7 movieCategory.objMoreButton VideoController.ToggleButtonVlc
            Language.LiveTvBack Settings MovieBack Yes No RefreshYES RefreshNo DYes DNo ExYes ExNo
        ScrollRect: IPTVMovieInfinity.verticleScroll
        GridLayoutGroup: ScreenHandler.ManageUserList_Parent ChannelList_Parent ChannelListing_Parent Epg_Parent CatchupChannelList_Parent
            CatchupChannelListing_Parent CatchupDateListing_Parent CatchupListing_Parent
        OnFocushandler: UIController.inputPatentalPass inputPatentalConfirmPass inputPatentalCheckPass inputPatentalPassOld
            inputPatentalPassUpdate inputPatentalConfirmPassUpdate
        UMP.UMPUIExample: ZTest.layerPanel";

    // Array lengths, as far as the scripts index them (length: fields); other arrays stay empty.
    const string Arrays = @"2: ScreenHandler.ToggleImg fonts UIController.check_uncheck muteUnmute TogglePassShowHideImg
        VideoPanelChannel.fonts VideoController.play_pause
        5: MovieInformation.MovieRating";

    // Objects hidden at the start besides the panels: the search boxes and the players' error texts.
    const string Hidden = @"UIController.objChannelSearch_InputField objMovieSearch_InputField objGrid_InputField objChannelSearchBoxClear
        objMovieSearchBoxClear objGridSearchBoxClear VideoPanelSearchClear ErrorText ErrorTextLive ErrorTextCat playerToolsPanel";

    // The list parents "show" prints.
    const string ListParents = @"ScreenHandler.ManageUserList_Parent ChannelList_Parent ChannelListing_Parent MovieList_Parent_category
        CatchupChannelList_Parent CatchupChannelListing_Parent CatchupDateListing_Parent CatchupListing_Parent Epg_Parent SubtitleList_Parent
        AudioList_Parent LiveVideoPanel.VideoPanelChannel_Parent InfinityScrollView.content";

    /// <summary>
    /// Option names for the language dropdown, in index order; set and print use them to turn names
    /// into indexes and back.
    /// </summary>
    static readonly string[] Languages = { "English", "Polski", "Português", "Türkçe", "Hrvatski", "Español", "العربية", "Français", "Deutsch", "Italiano" };

    /// <summary>
    /// Set by each Build; Host reads Toast and ToastText on every frame and searches from Root and
    /// Canvas.
    /// </summary>
    public static GameObject Root, Main, Canvas, Templates, Toast;
    public static Text ToastText;
    /// <summary>
    /// The list parents Host's show prints, in ListParents order; filled only after the reflection
    /// pass has created them.
    /// </summary>
    public static readonly List<Transform> Lists = new List<Transform>();
    /// <summary>
    /// Typed adds every UniversalMediaPlayer it creates; show prints those with a path.
    /// </summary>
    public static readonly List<UniversalMediaPlayer> Players = new List<UniversalMediaPlayer>();
    /// <summary>
    /// Dropdowns missing from this map can be set and printed by index only.
    /// </summary>
    public static readonly Dictionary<Dropdown, string[]> Options = new Dictionary<Dropdown, string[]>();

    /// <summary>
    /// place maps a key to the parent it goes under (a bare object name or a Class.field); names
    /// maps a key to the object name given by "=Name"; alias maps a key to the key whose object it
    /// shares.
    /// </summary>
    static readonly Dictionary<string, string> place = new Dictionary<string, string>(), names = new Dictionary<string, string>(),
        alias = new Dictionary<string, string>();
    /// <summary>
    /// Key to the extra component type names its object gets besides the field's own type.
    /// </summary>
    static readonly Dictionary<string, List<string>> comps = new Dictionary<string, List<string>>();
    /// <summary>
    /// Key to the length an empty array field is given.
    /// </summary>
    static readonly Dictionary<string, int> arrays = new Dictionary<string, int>();
    /// <summary>
    /// One component per simple class name: the Main components plus the first instance of each
    /// further type Typed adds. Get, Instance and the specs' class names all resolve through it.
    /// </summary>
    static readonly Dictionary<string, Component> registry = new Dictionary<string, Component>();
    /// <summary>
    /// Every name an object was registered under, whether object name, bare field or Class.field;
    /// one name can hold several objects, and Find chooses among them.
    /// </summary>
    static readonly Dictionary<string, List<GameObject>> byName = new Dictionary<string, List<GameObject>>();

    // Builds the scene and activates it (Awake and OnEnable run); Start runs in the first frame. A scene
    // built before is destroyed first. Returns the main object (GameController, UIController, ...).
    public static GameObject Build(bool clientApp)
    {
        // Destroy takes effect only at the end of a frame, so one frame runs first to remove the
        // old scene before the new one is built.
        if (Root != null)
        {
            UObject.Destroy(Root);
            PlayerLoop.RunFrame();
        }
        // Every table is emptied, so nothing from the previous scene's specs, objects or
        // registrations leaks into lookups on the new one.
        foreach (var d in new System.Collections.IDictionary[] { place, names, alias, comps, arrays, registry, byName, Options }) d.Clear();
        Lists.Clear();
        Players.Clear();
        ParseSpecs();
        Root = new GameObject("Scene");
        // Root stays inactive while components are added and wired, so the scripts' Awake and
        // OnEnable don't run while their fields are still null.
        Root.SetActive(false);
        Main = Child("Main", Root);
        Canvas = Child("Canvas", Root);
        Templates = Child("Templates", Root);
        // Templates stays inactive even after Root is activated, so template objects never run or
        // show; they only serve as sources for copies.
        Templates.SetActive(false);
        // An EventSystem makes EventSystem.current available to Host's clicks and its focus line.
        Child("EventSystem", Root).AddComponent<EventSystem>();
        // The main components are added in this order and registered by class name, so the specs
        // can refer to them before any field is filled.
        foreach (System.Type t in new[] { typeof(GameController), typeof(UIController), typeof(APIhandler), typeof(ScreenHandler), typeof(Language),
            typeof(MovieInformation), typeof(SeriesInformation), typeof(LiveVideoPanel), typeof(Loader), typeof(ErrorManager),
            typeof(VideoController), typeof(DataHandler), typeof(IPTVMovieInfinity), typeof(UITabNavigator), typeof(ZTest) })
            registry[t.Name] = Main.AddComponent(t);

        GameController gc = Get<GameController>();
        gc.UIControllerInstance = Get<UIController>();
        gc.APIhandlerInstance = Get<APIhandler>();
        gc.ScreenHandlerInstance = Get<ScreenHandler>();
        gc.blnClientApp = clientApp;
        APIhandler api = Get<APIhandler>();
        // Each pair is split at its first '=', so the value may contain '=' itself:
        // "live_categories=&action=get_live_categories" sets live_categories to
        // "&action=get_live_categories".
        foreach (string pair in new[] { "loginApi=player_api.php?", "channelApi=player_api.php?", "live_categories=&action=get_live_categories",
            "movie_categories=&action=get_vod_categories", "series_categories=&action=get_series_categories",
            "live_StreamAPI=&action=get_live_streams", "movie_StreamAPI=&action=get_vod_streams", "series_StreamAPI=&action=get_series",
            "Movie_InfoAPI=&action=get_vod_info&vod_id=", "Series_EpisodeAPI=&action=get_series_info&series_id=", "EPG_Api=xmltv.php?" })
            Set(api, pair.Substring(0, pair.IndexOf('=')), pair.Substring(pair.IndexOf('=') + 1));

        // Panels are obtained first, in Panels order, so the canvas children follow that order and
        // bare parent names in Places can be found. ParseSpecs puts them all under "Canvas", and
        // "=Name" gives the object its found name, such as CategoryList.
        foreach (string key in Tokens(Panels))
            Obtain(registry[Class(key)], Field(key));
        // The toast is built by hand and its two ErrorManager fields are set before Fill, so the
        // reflection pass sees them as set and leaves them alone.
        Toast = Child("Toast", Canvas);                            // ErrorManager's toast, opened and closed by its EasyTween
        EasyTween tween = Toast.AddComponent<EasyTween>();
        tween.rectTransform = (RectTransform)Toast.transform;
        ToastText = Child("errorText", Toast).AddComponent<Text>();
        Set(Get<ErrorManager>(), "mErrorTween", tween);
        Set(Get<ErrorManager>(), "errorText", ToastText);
        // The registry is copied first because Typed adds newly created component types to it
        // during the pass.
        foreach (Component c in registry.Values.ToList())
            Fill(c);
        // A second VideoController on the live player is not registered, since the registry
        // already holds Main's one. Its button is set before Fill, so the spec that places
        // VideoController.ToggleButtonVlc under the movie player doesn't apply to it.
        VideoController livePlayPause = gc.umpPlayerObj_Live.AddComponent<VideoController>();   // the live player's play/pause button
        livePlayPause.ToggleButtonVlc = Child("ToggleButtonVlc", gc.umpPlayerObj_Live);
        // Typed adds a Button (with an Image as target graphic), so the object counts as
        // clickable.
        Typed(livePlayPause.ToggleButtonVlc, typeof(Button));
        Fill(livePlayPause);

        // Under the inactive Templates holder the poster never runs or shows itself. It is added
        // directly rather than through Typed, so it is not registered, and its fields are filled
        // here.
        GameObject poster = Child("MoviePoster", Templates);       // the movie rows' item (IPTVScroolView_MovieCategory's itemPrefab)
        Fill(poster.AddComponent<MoviePoster>());
        movieCategory row = Get<movieCategory>();
        // The row's private fields are read through Value, which finds them because they are
        // serialized; they were filled earlier by the pass.
        IPTVScroolView_MovieCategory iptv = (IPTVScroolView_MovieCategory)Value(row, "iptv");
        iptv.Parameters.content = (RectTransform)Value(row, "movieListParent");
        iptv.Parameters.itemPrefab = poster;
        row.objMoreButton.GetComponent<Button>().onClick.AddListener(row.OnMoreButtonClick);
        // A "More" label, so "click More" finds the button by text.
        Child("MoreText", row.objMoreButton).AddComponent<Text>().text = "More";
        Text gridNoRecord = Get<UIController>().GridNorecordFound;  // the grid's label, which no script sets: hidden at the start
        // The label is set and hidden here because no script sets it.
        gridNoRecord.text = "NO RECORD FOUND";
        gridNoRecord.gameObject.SetActive(false);
        IPTVMovieItems items = Get<IPTVMovieItems>();
        UnityEngine.Events.UnityAction[] clicks = { items.OnClick1, items.OnClick2, items.OnClick3, items.OnClick4, items.OnClick5, items.OnClick6, items.OnClick7 };
        // Item i+1 gets clicks[i]: item1 calls OnClick1, up to item7 calling OnClick7.
        for (int i = 0; i < 7; i++)
            ((GameObject)Value(items, "item" + (i + 1))).GetComponent<Button>().onClick.AddListener(clicks[i]);

        // The listeners the scene holds (the scripts add the others themselves).
        Language lang = Get<Language>();
        UIController ui = Get<UIController>();
        ScreenHandler sh = Get<ScreenHandler>();
        // The new value or state is dropped, and each handler is called without arguments.
        lang.LanguageSlider.onValueChanged.AddListener(v => lang.ChangeLanguage());
        sh.menuDropDown.onValueChanged.AddListener(v => sh.MenuOption());
        gc.AutoUpdateToggleChannel.onValueChanged.AddListener(on => gc.SetAutoUpdateChannels());
        gc.AutoUpdateToggleEpg.onValueChanged.AddListener(on => gc.SetAutoUpdateEpg());
        gc.ToggleTimeFormat12.onValueChanged.AddListener(on => gc.SetTimeFormat12());
        gc.ToggleTimeFormat24.onValueChanged.AddListener(on => gc.SetTimeFormat24());
        ui.TogglePassShowHide.onValueChanged.AddListener(on => ui.ShowHidePass());
        ui.TogglePassShowHideClient.onValueChanged.AddListener(on => ui.ShowHidePassClient());
        ui.toggleCheckbox.onValueChanged.AddListener(on => gc.checkUncheck());
        Get<MovieInformation>().play_Btn.onClick.AddListener(() => gc.CheckRecentWatch("MOVIES"));
        Get<SeriesInformation>().PlayButton.onClick.AddListener(() => gc.CheckRecentWatch("EPISODE"));
        lang.LiveTvBack.GetComponent<Button>().onClick.AddListener(() => { gc.UMP_Live.Stop(); gc.umpPlayerObj_Live.SetActive(false); });
        // Recent-watch saving runs before the player stops and its panel hides.
        lang.MovieBack.GetComponent<Button>().onClick.AddListener(() => { gc.CallSaveRecentWatchOnBack(); gc.UMP_Mov.Stop(); gc.umpPlayerObj_Mov.SetActive(false); });
        // The catch-up player has no back button among the fields, so one is built here with its
        // own label.
        GameObject catchupBack = Child("CatchupBack", gc.umpPlayerObj_Cat);   // the catch-up player's back button
        Child("BackText", catchupBack).AddComponent<Text>().text = "BACK";
        ((Button)Typed(catchupBack, typeof(Button))).onClick.AddListener(() => { gc.UMP_Cat.Stop(); gc.umpPlayerObj_Cat.SetActive(false); });
        // The popups' buttons: Yes does what its popup asks; both close the popup and the menu it was opened from.
        foreach (var (yes, no, action) in new (Text, Text, UnityEngine.Events.UnityAction)[] { (lang.Yes, lang.No, gc.Logout),
            (lang.RefreshYES, lang.RefreshNo, gc.UpdateMovieLiveSeries), (lang.DYes, lang.DNo, gc.Delete), (lang.ExYes, lang.ExNo, gc.Quit) })
        {
            // The popup is the Yes label's parent; this depends on Places putting each Yes label
            // under its popup, such as Language.Yes under LogoutPopupPanel.
            GameObject popup = yes.transform.parent.gameObject;
            UnityEngine.Events.UnityAction close = () => { popup.SetActive(false); sh.Menu.SetActive(false); };
            // The action is added before close, so Yes runs its action first and then hides the
            // popup and the menu.
            yes.GetComponent<Button>().onClick.AddListener(action);
            yes.GetComponent<Button>().onClick.AddListener(close);
            no.GetComponent<Button>().onClick.AddListener(close);
        }
        lang.Settings.GetComponent<Button>().onClick.AddListener(() => { lang.LanuagePanel.SetActive(true); gc.IntStreamFormat(); ui.CheckParentalControlButton(); });
        // With the three format toggles in one group, a click in Host leaves an on toggle on, so
        // exactly one choice can be picked.
        ToggleGroup streamFormats = lang.LanuagePanel.AddComponent<ToggleGroup>();   // the stream formats are one choice of three
        foreach (string toggle in new[] { "StreamFormatToggle1", "StreamFormatToggle2", "StreamFormatToggle3" })
            ((Toggle)Value(gc, toggle)).group = streamFormats;
        // Each track template joins a ToggleGroup on its list's parent.
        sh.SubtitleTemplate.GetComponent<Toggle>().group = sh.SubtitleList_Parent.gameObject.AddComponent<ToggleGroup>();   // a track list is one choice
        sh.AudioTemplate.GetComponent<Toggle>().group = sh.AudioList_Parent.gameObject.AddComponent<ToggleGroup>();
        // Recorded so that set can take option names and print can show them.
        Options[lang.LanguageSlider] = Languages;
        Options[(Dropdown)Value(ui, "LinkDropDown")] = new[] { "http", "https" };
        Options[ui.multiDnsDropdown] = new[] { "Server 1", "Server 2" };
        Options[sh.menuDropDown] = new[] { "Home", "Refresh Channels", "Sort", "Logout" };

        // Read after the pass, so each list parent exists by now.
        foreach (string key in Tokens(ListParents))
            Lists.Add((Transform)Value(registry[Class(key)], Field(key)));
        // Every canvas child starts hidden, the toast and the loader included; the children are
        // copied to a list before the loop.
        foreach (Transform panel in Canvas.transform.Cast<Transform>().ToList())
            panel.gameObject.SetActive(false);
        // AsObject hides the object whether the field holds a GameObject or a component on it.
        foreach (string key in Tokens(Hidden))
            AsObject(Value(registry[Class(key)], Field(key))).SetActive(false);
        // Root is activated only here, after every field and listener is in place.
        Root.SetActive(true);
        return Main;
    }

    public static T Get<T>() where T : Component
    {
        // Lookup is by simple class name; null when no component of that name was registered.
        return registry.TryGetValue(typeof(T).Name, out Component c) ? (T)c : null;
    }

    // The scene's element called name (its object's name, the field it was made for, or Class.field), a
    // shown one first.
    public static GameObject Find(string name)
    {
        // Destroyed objects compare equal to null in Unity and are dropped. An unknown name gives
        // an empty list, and so a null result.
        List<GameObject> found = byName.TryGetValue(name, out List<GameObject> list) ? list.Where(o => o != null).ToList() : new List<GameObject>();
        // An object active in the hierarchy wins; otherwise the first one registered under the
        // name.
        return found.FirstOrDefault(o => o.activeInHierarchy) ?? found.FirstOrDefault();
    }

    // ---- the reflection pass ----

    // Fills every null serialized Unity-object field of c (and of the project components it creates).
    static void Fill(Component c)
    {
        // Obtain leaves fields that are already set, so calling Fill again on a component changes
        // nothing already filled.
        foreach (FieldInfo f in Fields(c.GetType()))
            Obtain(c, f.Name);
    }

    static object Obtain(Component owner, string field)
    {
        // First throws when the owner has no serialized field of that name, so a misspelled spec
        // entry stops the build.
        FieldInfo f = Fields(owner.GetType()).First(x => x.Name == field);
        string key = Key(owner.GetType().Name, field);
        object value = f.GetValue(owner);
        if (f.FieldType.IsArray)
        {
            // Only an empty array with a listed length is replaced; non-empty or unlisted arrays
            // are returned as they are.
            if (((System.Array)value).Length == 0 && arrays.TryGetValue(key, out int n))
            {
                System.Array array = System.Array.CreateInstance(f.FieldType.GetElementType(), n);
                for (int i = 0; i < n; i++)
                    array.SetValue(Make(f.FieldType.GetElementType(), field + i, Parent(owner, key), key), i);
                f.SetValue(owner, value = array);
            }
            return value;
        }
        // A field holding a live Unity object is kept as it is.
        if (value is UObject existing && existing != null)
            return value;
        // For an alias, the other field is obtained first (created if needed), and this field gets
        // that same object or the component of its type on it.
        // UIController.ChannelSearch_InputField thus gets the InputField on
        // objChannelSearch_InputField's object.
        if (alias.TryGetValue(key, out string other))
        {
            GameObject go = AsObject(Obtain(Instance(owner, Class(other)), Field(other)));
            value = f.FieldType == typeof(GameObject) ? go : Typed(go, f.FieldType);
        }
        else
            value = Make(f.FieldType, names.TryGetValue(key, out string name) ? name : field, Parent(owner, key), key);
        f.SetValue(owner, value);
        // Registering under both the bare field name and Class.field lets Find resolve
        // "LoginButton" as well as "Language.LoginButton".
        Register(field, AsObject(value));
        Register(key, AsObject(value));
        return value;
    }

    // A blank of the field's type named name under parent, with the components listed for key.
    static object Make(System.Type type, string name, GameObject parent, string key)
    {
        // Unity object types that are neither components nor GameObjects are built with their
        // non-public constructor and only named; they get no place in the hierarchy and no extra
        // components.
        if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
        {
            UObject asset = (UObject)System.Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }
        GameObject go = Child(name, parent);
        object result = type == typeof(GameObject) ? go : Typed(go, type);
        // The extra components listed for the key are added to the same object, each through
        // Typed.
        if (comps.TryGetValue(key, out List<string> extra))
            foreach (string t in extra)
                Typed(go, TypeNamed(t));
        return result;
    }

    // The component of that type on go, added (and filled, for a project component) when it is missing.
    static object Typed(GameObject go, System.Type type)
    {
        // A Transform-typed field gets the object's own transform, since one can't be added.
        if (typeof(Transform).IsAssignableFrom(type))
            return go.transform;
        // An existing component of the type is reused, so an aliased field or a listed extra
        // doesn't add a second one.
        Component c = (Component)typeof(GameObject).GetMethod("GetComponent", System.Type.EmptyTypes).MakeGenericMethod(type).Invoke(go, null);
        if (c != null)
            return c;
        c = go.AddComponent(type);
        // Types outside GameObject's assembly are registered under their simple name when no
        // component of that name is registered yet, so the first instance becomes the one the
        // specs reach.
        if (type.Assembly != typeof(GameObject).Assembly && !registry.ContainsKey(type.Name))
            registry[type.Name] = c;
        if (c is Button || c is Toggle)
            ((Selectable)c).targetGraphic = go.GetComponent<Graphic>() ?? go.AddComponent<Image>();
        if (c is UniversalMediaPlayer player)
            Players.Add(player);
        // Components of types outside GameObject's assembly are filled right after being
        // registered, so their own fields are created too, recursively.
        if (type.Assembly != typeof(GameObject).Assembly)
            Fill(c);
        return c;
    }

    static GameObject Parent(Component owner, string key)
    {
        // The exact key is tried first, then the class wildcard: MovieInformation.* sends every
        // MovieInformation field not listed elsewhere under MovieInfoPanel. Unlisted fields go
        // under their owner's object.
        if (!place.TryGetValue(key, out string parent) && !place.TryGetValue(Key(Class(key), "*"), out parent))
            return owner.gameObject;
        // A dotted parent is obtained as a field, and created if needed. A bare name goes through
        // Find and must already exist, which is why the panels are built first.
        return parent.Contains(".") ? AsObject(Obtain(Instance(owner, Class(parent)), Field(parent))) : Find(parent);
    }

    static Component Instance(Component owner, string className)
    {
        // The owner itself is used when its class matches, so a second instance such as the live
        // player's VideoController resolves its own fields. Any other class must already be in the
        // registry.
        return owner.GetType().Name == className ? owner : registry[className];
    }

    static IEnumerable<FieldInfo> Fields(System.Type type)
    {
        // The walk goes up through base types until it reaches GameObject's assembly; each level
        // is read with DeclaredOnly, so private fields of base classes are included too.
        for (System.Type t = type; t != null && t.Assembly != typeof(GameObject).Assembly; t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if ((f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.IsNotSerialized
                    && typeof(UObject).IsAssignableFrom(f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType))
                    yield return f;
    }

    // ---- helpers ----

    static GameObject Child(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        // Every created object is findable under its own name straight away.
        Register(name, go);
        return go;
    }

    static void Register(string name, GameObject go)
    {
        // A null value, such as an asset with no GameObject, is skipped, and an object already
        // listed under the name is not added twice.
        if (go == null)
            return;
        if (!byName.TryGetValue(name, out List<GameObject> list))
            byName[name] = list = new List<GameObject>();
        if (!list.Contains(go))
            list.Add(go);
    }

    static GameObject AsObject(object value)
    {
        // The object itself, or the one a component sits on; null for anything else.
        return value as GameObject ?? (value as Component)?.gameObject;
    }

    static object Value(object owner, string field)
    {
        // Only serialized Unity-object fields can be read this way, since the lookup goes through
        // Fields.
        return Fields(owner.GetType()).First(f => f.Name == field).GetValue(owner);
    }

    static void Set(object owner, string field, object value)
    {
        // Unlike Value, this reaches any instance field on the owner's own type, private or not.
        owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(owner, value);
    }

    internal static System.Type TypeNamed(string name)
    {
        // A full-name match is tried first in each loaded assembly, then a simple-name match over
        // all types; the first hit in assembly order wins.
        return System.AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
            ?? System.AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == name);
    }

    static string Key(string cls, string field) { return cls + "." + field; }
    /// <summary>
    /// Both helpers split at the first dot, so "ScreenHandler.ChannelList_Parent" gives
    /// "ScreenHandler" and "ChannelList_Parent".
    /// </summary>
    static string Class(string key) { return key.Substring(0, key.IndexOf('.')); }
    static string Field(string key) { return key.Substring(key.IndexOf('.') + 1); }

    // "Class.field" tokens of a spec; a bare field belongs to the last class named; "=Name" names the object.
    static IEnumerable<string> Tokens(string spec)
    {
        // The current class carries from token to token within one spec string.
        string cls = null;
        foreach (string token in spec.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries))
        {
            string key = token;
            if (key.Contains("="))
            {
                // "=Name" is recorded only when it has no dot. With "ScreenHandler" current,
                // "CatergoryListPanel=CategoryList" sets names["ScreenHandler.CatergoryListPanel"]
                // to "CategoryList".
                key = token.Substring(0, token.IndexOf('='));
                string name = token.Substring(token.IndexOf('=') + 1);
                if (!name.Contains("."))
                    names[key.Contains(".") ? key : Key(cls, key)] = name;
            }
            // A dotted token switches the class for the bare tokens after it:
            // "GameController.umpPlayerObj_Live=… umpPlayerObj_Mov" gives
            // GameController.umpPlayerObj_Mov.
            if (key.Contains("."))
                cls = Class(key);
            yield return key.Contains(".") ? key : Key(cls, key);
        }
    }

    // "key: tokens" entries of a spec; a line without a colon continues the entry above.
    static IEnumerable<KeyValuePair<string, string>> Lines(string spec)
    {
        string key = null, value = "";
        foreach (string line in spec.Split('\n'))
        {
            // Only the first colon separates the key from its tokens.
            int colon = line.IndexOf(':');
            if (colon < 0)
            {
                // Text before the first key (the leading empty line of Places) goes into a value
                // whose key is null, and that entry is never yielded.
                value += " " + line;
                continue;
            }
            if (key != null)
                yield return new KeyValuePair<string, string>(key, value);
            key = line.Substring(0, colon).Trim();
            value = line.Substring(colon + 1);
        }
        // The last entry is yielded after the loop, since no later key line ends it.
        if (key != null)
            yield return new KeyValuePair<string, string>(key, value);
    }

    static void ParseSpecs()
    {
        // Panels is enumerated here only so its "=Name" tokens are recorded; Tokens is lazy, so
        // ToList is what makes it run.
        Tokens(Panels).ToList();
        // Every token of a Places entry gets that entry's key as its parent; a later entry
        // overwrites an earlier one for the same token.
        foreach (var line in Lines(Places))
            foreach (string key in Tokens(line.Value))
                place[key] = line.Key;
        // Panels are placed under "Canvas" after Places is read, so this placement holds for every
        // panel.
        foreach (string key in Tokens(Panels))
            place[key] = "Canvas";
        for (int i = 1; i <= 7; i++)
            place["IPTVMovieItems.text" + i] = place["IPTVMovieItems.avatar" + i] = "IPTVMovieItems.item" + i;
        foreach (string pair in Aliases.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries))
            alias[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
        foreach (var line in Lines(Components))
            foreach (string key in Tokens(line.Value))
                comps[key] = line.Key.Split(' ').ToList();
        foreach (var line in Lines(Arrays))
            foreach (string key in Tokens(line.Value))
                arrays[key] = int.Parse(line.Key);
    }
}
