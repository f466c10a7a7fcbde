/*
 * Serves as the shared UI hub: it exposes the login inputs, fills the dashboard labels, lays out
 * the video panel for full-screen or windowed play, and runs the parental PIN flow. Many methods
 * branch on GameController.Instance.blnClientApp, which picks between the client login fields and
 * the regular ones. The player tool panel is shown by the full-screen path and hidden again by a
 * one-second repeating countdown started in InvokeToolPnael. The parental PIN is stored in
 * PlayerPrefs under a key made of the current user's username followed by the server URL. Whether
 * that key exists decides which panel and which button each PIN method shows.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour
{
    [SerializeField] public InputField ChannelSearch_InputField;
    [SerializeField] public GameObject objChannelSearch_InputField;
    [SerializeField] public GameObject objChannelSearchBoxClear;
    [SerializeField] public InputField MovieSearch_InputField;
    [SerializeField] public GameObject objMovieSearch_InputField;
    [SerializeField] public GameObject objMovieSearchBoxClear;
    [SerializeField] public InputField VideoPanelSearch_Text;
    [SerializeField] GameObject VideoPanelSearchClear;
    [SerializeField] InputField UserName_InputField;
    [SerializeField] InputField Password_InputField;
    [SerializeField] public InputField ClientUserName_InputField;
    [SerializeField] public InputField ClientPassword_InputField;
    [SerializeField] public Toggle toggleCheckbox;
    [SerializeField] public Sprite[] check_uncheck;
    [SerializeField] InputField Link_InputField;
    [SerializeField] InputField NickName_InputField;
    [SerializeField] Dropdown LinkDropDown;
    [SerializeField] Text LiveChannelheading;
    [SerializeField] Text MovieChannelheading;
    [SerializeField] Text Episodeheading;
    [SerializeField] GameObject ManageUserBTN;
    [SerializeField] public InputField Grid_InputField;
    [SerializeField] public GameObject objGrid_InputField;
    [SerializeField] public GameObject objGridSearchBoxClear;
    [SerializeField] public Text GridNorecordFound;
    [SerializeField] public Dropdown multiDnsDropdown;


    [Header("DasboardPanel")]
    [SerializeField] Text Dasboard_TimeTxt;
    [SerializeField] Text Dasboard_DateTxt;
    [SerializeField] Text Dasboard_LoggedInNicKNameTxt;
    [SerializeField] Text Dasboard_ExpDateTxt;
    [SerializeField] GameObject btnSwitchUser;
    [SerializeField] GameObject ClientDasboard_LoggedInNicKNameTxt;
    [SerializeField] GameObject DashboardAboutus;
    [SerializeField] public Text EpgRefreshTextDashbord;

    [Header("CategoryListPanel")]
    [SerializeField] Text ChannleListPanelheading;
    [SerializeField] Text ChannleList_TimeTxt;
    [SerializeField] Text ChannleList_DateTxt;

    [Header("MOVIE CIRCLE")]
    [SerializeField] public GameObject ErrorText;
    [SerializeField] public GameObject InnerCircleRawImage;

    [Header("LIVE CIRCLE")]
    [SerializeField] public GameObject ErrorTextLive;
    [SerializeField] public GameObject InnerCircleRawImageLive;

    [Header("CATCHUP CIRCLE")]
    [SerializeField] public GameObject ErrorTextCat;
    [SerializeField] public GameObject InnerCircleRawImageCat;
    [SerializeField] public Toggle toggleMute;
    [SerializeField] public Toggle toggleMuteMov;
    /// <summary>
    /// Index 0 is shown while a mute toggle is off and index 1 while it is on, so Mute and MuteMov
    /// need at least two entries.
    /// </summary>
    [SerializeField] public Sprite[] muteUnmute;


    [Header("CategoryListPanel")]
    [SerializeField] public GameObject playerToolsPanel;
    [SerializeField] public Text NowPlaying;
    [SerializeField] public Text nextProgramme;
    [SerializeField] public Text NowProgrammeTime;
    [SerializeField] public Text NextProgrammeTime;
    [SerializeField] public Slider LiveSlider;
    [SerializeField] public GameObject objNowPlaying;
    [SerializeField] public GameObject objNextPlaying;
    [SerializeField] public Text EpgRefreshText;
    [SerializeField] public Text MenuEpgRefreshTextWithoutSort;
    [SerializeField] public Text EpgRefreshTextWithSort;
    [SerializeField] public Text SeasonsText;
    [SerializeField] public Text AddFavTextSeries;
    [SerializeField] public Text RemoveFavTextSeries;
    [SerializeField] public Text AddFavTextMov;
    [SerializeField] public Text RemoveFavTextMov;
    [SerializeField] public Text WatchMov;
    [SerializeField] public Text PlayMov;
    [SerializeField] public Text PlaySeries;
    [SerializeField] public Text CatchupDateHeading;
    [SerializeField] public Text CatchupHeading;
    [SerializeField] public Toggle TogglePassShowHide;
    public Toggle TogglePassShowHideClient;
    /// <summary>
    /// Index 0 marks a readable password and index 1 a masked one, for both the regular and the
    /// client toggle.
    /// </summary>
    [SerializeField] public Sprite[] TogglePassShowHideImg;


    [Header("Fullscreen")]
    [SerializeField] public GameObject[] MinimizeMaximize;

    [HideInInspector] public int intScreenHeight;
    [HideInInspector] public int intScreenWidth;

    [Header("PARENTAL CONTROL")]
    [SerializeField] public InputField inputPatentalPass;
    [SerializeField] public InputField inputPatentalConfirmPass;
    [SerializeField] public  InputField inputPatentalCheckPass;
    [SerializeField] public InputField inputPatentalPassOld;
    [SerializeField] public InputField inputPatentalConfirmPassUpdate;
    [SerializeField] public InputField inputPatentalPassUpdate;
    public GameObject ParentalControlPanel;
    public GameObject ParentalControlPassPanel;
    public GameObject ParentalControlUpdatePinPanel;
    [SerializeField] public Button btnSetParental;
    [SerializeField] public Button btnSetParentalPin;

    /// <summary>
    /// Counts the ticks of DisblePlayerToolPanel since the last InvokeToolPnael call, which resets
    /// it to 0.
    /// </summary>
    [HideInInspector] int intToolPanelSeconds = 0;

    /// <summary>
    /// Reads the client login field in the client app and the regular field otherwise; Password
    /// follows the same rule.
    /// </summary>
    public string UserName() {
        if (GameController.Instance.blnClientApp) {
            return ClientUserName_InputField.text;
        }
        else {
            return UserName_InputField.text;
        }
    }
    public string Password() {
        if (GameController.Instance.blnClientApp) {
            return ClientPassword_InputField.text;
        }
        else {
            return Password_InputField.text;
        }
    }
    public string Link()
    {
        if (!GameController.Instance.blnClientApp)
        {
            if (LinkDropDown.value == 0)
                return "http://" + Link_InputField.text;
            else
                return "https://" + Link_InputField.text;
        }
        else {
            if (multiDnsDropdown.value == 0)
            {
                return "http://stream-server.example:25000/";
            }
            else
            {
                return "http://stream-server.example:25000/";
            }
        }
    }
    /// <summary>
    /// The client build reports a fixed nickname and never reads NickName_InputField.
    /// </summary>
    public string NickName()
    {
        if (!GameController.Instance.blnClientApp)
            return NickName_InputField.text;
        else
            return "Developer";
    }

    public void SetLoggedIn(string nickname) {
        // The nickname is prefixed with the label text held in GameController.Instance.LoggedIn.
        Dasboard_LoggedInNicKNameTxt.text = GameController.Instance.LoggedIn + nickname;
    }

    /// <summary>
    /// A null or empty value shows Unlimited. Any other value must be a Unix timestamp in seconds,
    /// because double.Parse throws on non-numeric text. It is then shown as the full month name, a
    /// two-digit day and a four-digit year.
    /// </summary>
    public void SetExpDate(string exp = null) {
        if (string.IsNullOrEmpty(exp)) {
            exp = "Unlimited";
            Dasboard_ExpDateTxt.text = GameController.Instance.Expiration + exp;
        }
        else {
            double exptime = double.Parse(exp);
            Dasboard_ExpDateTxt.text = GameController.Instance.Expiration + UnixTimeStampToDateTime(exptime).ToString("MMMM dd,yyyy");
        }
    }

    public void SetChannelListHeading(string name) {
        ChannleListPanelheading.text = name;
    }
    public void SetLiveChannelHeading(string name) {
        LiveChannelheading.text = name;
    }
    public void SetMovieChannelheading(string name) {
        MovieChannelheading.text = name;
    }
    public void SetEpisodeListheading(string name) {
        Episodeheading.text = name;
    }

    /// <summary>
    /// Adds the seconds to the UTC epoch and then converts the result to the machine's local zone.
    /// For example, 86400 lands exactly one day after the epoch before the local-time shift.
    /// </summary>
    public static DateTime UnixTimeStampToDateTime(double unixTimeStamp) {
        // Unix timestamp is seconds past epoch
        DateTime dateTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
        dateTime = dateTime.AddSeconds(unixTimeStamp).ToLocalTime();
        return dateTime;
    }


    public void ManageUserVisiablity(bool flag) {
        ManageUserBTN.SetActive(flag);
    }

    /// <summary>
    /// Refreshes the dashboard clock every frame. Only the stored value hh selects the 12-hour
    /// form, so 14:05 shows as 02:05 PM. Any other value, or a missing key, gives the 24-hour form,
    /// 14:05.
    /// </summary>
    private void Update() {
        if (PlayerPrefs.GetString("PlayerTimeFormat") == "hh")
        {
            Dasboard_TimeTxt.text =  DateTime.Now.ToString("hh:mm tt");
        }
        else
        {
            Dasboard_TimeTxt.text = DateTime.Now.ToString("HH:mm");
        }
        Dasboard_DateTxt.text = DateTime.Now.ToString("MMMM dd,yyyy");
    }

    /// <summary>
    /// When isFullScreen is true, OS full-screen mode is turned off and both rects are stretched
    /// across their whole parent. When it is false, both rects shrink back to fixed anchor boxes.
    /// </summary>
    public void PlayToFullScreenToggle(bool isFullScreen, RectTransform rectTrns, RectTransform RawPanel ,string type=null) {
        if (isFullScreen) {
            Screen.fullScreen = false;
            rectTrns.anchorMax = new Vector2(1, 1);
            rectTrns.anchorMin = new Vector2(0, 0);
            // Zeroing the vertical offsets makes the rect match its anchors at top and bottom,
            // while the horizontal offsets keep their current values.
            rectTrns.offsetMin = new Vector2(rectTrns.offsetMin.x, 0);
            rectTrns.offsetMax = new Vector2(rectTrns.offsetMax.x, 0);

            RawPanel.anchorMax = new Vector2(1, 1);
            RawPanel.anchorMin = new Vector2(0, 0);
            // RawPanel takes its horizontal offsets from rectTrns rather than from itself, so the
            // two rects end up aligned.
            RawPanel.offsetMin = new Vector2(rectTrns.offsetMin.x, 0);
            RawPanel.offsetMax = new Vector2(rectTrns.offsetMax.x, 0);

            // Shows the ExitFullScreen message, then reveals the tool panel and restarts its
            // auto-hide countdown.
            ErrorManager.Instance.showError(GameController.Instance.ExitFullScreen);
            playerToolsPanel.SetActive(true);
            InvokeToolPnael();
        } else {
            // Catchup gets a wider box, spanning 0.031 to 0.9702 of the parent horizontally, while
            // every other type spans 0.03 to 0.727. Both span 0.1467347 to 0.95 vertically.
            if (type == "Catchup")
            {
                rectTrns.anchorMax = new Vector2(0.9702f, 0.95f);
                rectTrns.anchorMin = new Vector2(0.031f, 0.1467347f);
                rectTrns.offsetMin = new Vector2(rectTrns.offsetMin.x, 0);
                rectTrns.offsetMax = new Vector2(rectTrns.offsetMax.x, 0);
                RawPanel.anchorMax = new Vector2(0.9702f, 0.95f);
                RawPanel.anchorMin = new Vector2(0.031f, 0.1467347f);
                RawPanel.offsetMin = new Vector2(rectTrns.offsetMin.x, 0);
                RawPanel.offsetMax = new Vector2(rectTrns.offsetMax.x, 0);
            }
            else {
                rectTrns.anchorMax = new Vector2(0.727f, 0.95f);
                rectTrns.anchorMin = new Vector2(0.03f, 0.1467347f);
                rectTrns.offsetMin = new Vector2(rectTrns.offsetMin.x, 0);
                rectTrns.offsetMax = new Vector2(rectTrns.offsetMax.x, 0);
                RawPanel.anchorMax = new Vector2(0.727f, 0.95f);
                RawPanel.anchorMin = new Vector2(0.03f, 0.1467347f);
                RawPanel.offsetMin = new Vector2(rectTrns.offsetMin.x, 0);
                RawPanel.offsetMax = new Vector2(rectTrns.offsetMax.x, 0);
            }
        }
    }

    /// <summary>
    /// CancelInvoke runs first so that repeated calls never stack a second repeating timer, and
    /// resetting the counter makes each call restart the full countdown. The method is named by
    /// string, so renaming DisblePlayerToolPanel means updating these strings.
    /// </summary>
    public void InvokeToolPnael() {
        CancelInvoke("DisblePlayerToolPanel");
        InvokeRepeating("DisblePlayerToolPanel", 0f, 1f);
        intToolPanelSeconds = 0;
    }

    /// <summary>
    /// Runs once per second, with the first tick coming right away. With ticks at 0, 1, 2, 3, 4 and
    /// 5 seconds, the count reaches 6 on the sixth tick, passes 5, stops the timer and hides the
    /// panel about five seconds after the start.
    /// </summary>
    public void DisblePlayerToolPanel() {
        intToolPanelSeconds = intToolPanelSeconds + 1;
        if (intToolPanelSeconds > 5) {
            CancelInvoke("DisblePlayerToolPanel");
            playerToolsPanel.SetActive(false);
        }
    }

    /// <summary>
    /// The client app hides the switch-user button, the client nickname label and the about-us
    /// entry, and the regular app shows all three.
    /// </summary>
    public void HideSwitchUser() {
        if (GameController.Instance.blnClientApp) {
            btnSwitchUser.SetActive(false);
            ClientDasboard_LoggedInNicKNameTxt.SetActive(false);
            DashboardAboutus.SetActive(false);
        }
        else {
            btnSwitchUser.SetActive(true);
            ClientDasboard_LoggedInNicKNameTxt.SetActive(true);
            DashboardAboutus.SetActive(true);
        }
    }

    /// <summary>
    /// In the client app, keyboard focus starts in the client username field.
    /// </summary>
    void Start() {
        if (GameController.Instance.blnClientApp) {
            ClientUserName_InputField.ActivateInputField();
        }

        // Each mute toggle swaps its own icon whenever its value changes.
        toggleMute.onValueChanged.AddListener(Mute);
        toggleMuteMov.onValueChanged.AddListener(MuteMov);
    }

    /// <summary>
    /// Sets overrideSprite, which leaves the Image's base sprite untouched. Nothing happens when
    /// the toggle's target graphic is not an Image.
    /// </summary>
    void Mute(bool newValue)
    {
        Image image = toggleMute.targetGraphic as Image;
        if (image != null)
            if (newValue)
                image.overrideSprite = muteUnmute[1];
            else
                image.overrideSprite = muteUnmute[0];
    }

    /// <summary>
    /// Does the same sprite swap as Mute, applied to the movie player's toggle.
    /// </summary>
    void MuteMov(bool newValue)
    {
        Image image = toggleMuteMov.targetGraphic as Image;
        if (image != null)
            if (newValue)
                image.overrideSprite = muteUnmute[1];
            else
                image.overrideSprite = muteUnmute[0];
    }

    /// <summary>
    /// Each Enter/Exit pair below turns one label white on pointer enter and back to black on exit.
    /// </summary>
    public void OnPointerEnterSeason()
    {
        SeasonsText.color = Color.white;
    }
    public void OnPointerExitSeason()
    {
        SeasonsText.color = Color.black;
    }
    public void OnPointerEnterSerFavAdd()
    {
        AddFavTextSeries.color = Color.white;
    }
    public void OnPointerExitSerFavAdd()
    {
        AddFavTextSeries.color = Color.black;
    }
    public void OnPointerEnterSerFavRemove()
    {
        RemoveFavTextSeries.color = Color.white;
    }
    public void OnPointerExitSerRemove()
    {
        RemoveFavTextSeries.color = Color.black;
    }
    public void OnPointerEnterMovFavAdd()
    {
        AddFavTextMov.color = Color.white;
    }
    public void OnPointerExitMovFavAdd()
    {
        AddFavTextMov.color = Color.black;
    }
    public void OnPointerEnterMovFavRemove()
    {
        RemoveFavTextMov.color = Color.white;
    }
    public void OnPointerExitMovFavRemove()
    {
        RemoveFavTextMov.color = Color.black;
    }
    public void OnPointerEnterMovWatch()
    {
        WatchMov.color = Color.white;
    }
    public void OnPointerExitMovWatch()
    {
        WatchMov.color = Color.black;
    }
    public void OnPointerEnterMovPlay()
    {
        PlayMov.color = Color.white;
    }
    public void OnPointerExitMovPlay()
    {
        PlayMov.color = Color.black;
    }
    public void OnPointerEnterSeriesPlay()
    {
        PlaySeries.color = Color.white;
    }
    public void OnPointerExitSeriesPlay()
    {
        PlaySeries.color = Color.black;
    }

    #region LiveTvPlayerSearch
    /// <summary>
    /// Non-empty search text shows the clear icon. Empty text hides the icon and re-runs
    /// LiveVideoPanel.Init for the current category's channel at channelIndex.
    /// </summary>
    public void ShowHideVideoPanelClearIcon() {
        if (!string.IsNullOrEmpty(VideoPanelSearch_Text.text)) {
            VideoPanelSearchClear.SetActive(true);
        }
        else {
            VideoPanelSearchClear.SetActive(false);
            LiveVideoPanel.Instance.Init(GameController.Instance.CurrentCategories.availableChannel[GameController.Instance.channelIndex]);
        }
    }

    /// <summary>
    /// Empties the search, puts focus back in the field for typing, and re-runs the same Init call
    /// as when the text becomes empty.
    /// </summary>
    public void ClearInputVideopanelChannel() {
        VideoPanelSearch_Text.text = null;
        VideoPanelSearch_Text.ActivateInputField();
        LiveVideoPanel.Instance.Init(GameController.Instance.CurrentCategories.availableChannel[GameController.Instance.channelIndex]);
    }

    /// <summary>
    /// Does nothing when the text is empty, because ShowHideVideoPanelClearIcon handles that case.
    /// </summary>
    public void SearchVideoPanelChannels() {
        if (!string.IsNullOrEmpty(VideoPanelSearch_Text.text)) {
            LiveVideoPanel.Instance.Init(GameController.Instance.CurrentCategories.availableChannel[GameController.Instance.channelIndex]);
        }
    }
    #endregion

    #region show hide password
    /// <summary>
    /// With the toggle on, the password becomes readable and sprite 0 is shown; with it off, the
    /// password is masked and sprite 1 is shown. The field is refocused either way so typing can
    /// continue.
    /// </summary>
    public void ShowHidePass()
    {
        if (TogglePassShowHide.isOn)
        {
            TogglePassShowHide.GetComponent<Image>().sprite = TogglePassShowHideImg[0];
            Password_InputField.contentType = InputField.ContentType.Standard;
            Password_InputField.ActivateInputField();
        }
        else
        {
            TogglePassShowHide.GetComponent<Image>().sprite = TogglePassShowHideImg[1];
            Password_InputField.contentType = InputField.ContentType.Password;
            Password_InputField.ActivateInputField();
        }
    }
    #endregion

    #region show hide password client
    /// <summary>
    /// Works like ShowHidePass, but for the client login toggle and password field.
    /// </summary>
    public void ShowHidePassClient()
    {
        if (TogglePassShowHideClient.isOn)
        {
            TogglePassShowHideClient.GetComponent<Image>().sprite = TogglePassShowHideImg[0];
            ClientPassword_InputField.contentType = InputField.ContentType.Standard;
            ClientPassword_InputField.ActivateInputField();
        }
        else
        {
            TogglePassShowHideClient.GetComponent<Image>().sprite = TogglePassShowHideImg[1];
            ClientPassword_InputField.contentType = InputField.ContentType.Password;
            ClientPassword_InputField.ActivateInputField();
        }
    }
    #endregion



    #region PARENTAL CONTROL

    /// <summary>
    /// Because the PIN key joins the username and the server URL, each account on each server keeps
    /// its own PIN. A missing key opens the create panel and an existing key opens the update
    /// panel, with focus placed in that panel's first field.
    /// </summary>
    public void CheckParentalControl()
    {
        if (!PlayerPrefs.HasKey(GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url))
        {
            ParentalControlPanel.SetActive(true);
            inputPatentalPass.ActivateInputField();
        }
        else
        {
            ParentalControlUpdatePinPanel.SetActive(true);
            inputPatentalPassOld.ActivateInputField();
        }
    }

    /// <summary>
    /// Exactly one of the two buttons stays active: the set button while no PIN exists, and the
    /// change-PIN button once one does.
    /// </summary>
    public void CheckParentalControlButton()
    {
        if (!PlayerPrefs.HasKey(GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url))
        {
            btnSetParental.gameObject.SetActive(true);
            btnSetParentalPin.gameObject.SetActive(false);
        }
        else
        {
            btnSetParentalPin.gameObject.SetActive(true);
            btnSetParental.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Checks run in order: empty PIN, then empty confirmation, then mismatch. The first failure
    /// shows its message and stops. Both entries are trimmed, so ' 1234 ' and '1234' match and 1234
    /// is stored.
    /// </summary>
    public void SetParentalControl()
    {
        if (string.IsNullOrEmpty(inputPatentalPass.text.Trim()))
        {
            ErrorManager.Instance.showError("Enter password!");
            return;
        }
        if (string.IsNullOrEmpty(inputPatentalConfirmPass.text.Trim()))
        {
            ErrorManager.Instance.showError("Enter confirm Password!");
            return;
        }
        if (inputPatentalPass.text.Trim() != inputPatentalConfirmPass.text.Trim())
        {
            ErrorManager.Instance.showError("Password and confirm password are mismatched!");
            return;
        }
        // Saving under this key is what later moves CheckParentalControl and
        // CheckParentalControlButton onto the update path. The button swap below gives the same
        // result without another lookup.
        PlayerPrefs.SetString(GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url, inputPatentalPass.text.Trim());
        ParentalControlPanel.SetActive(false);
        btnSetParentalPin.gameObject.SetActive(true);
        btnSetParental.gameObject.SetActive(false);
        ErrorManager.Instance.showError("Pin Set Successfully");
    }

    public void ValidatePass()
    {
        // Compares the stored PIN with the trimmed entry. A match closes the prompt, hides the
        // channel search field and opens the channel list for
        // GameController.Instance.CurrentCategories.
        if (PlayerPrefs.GetString(GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url) == inputPatentalCheckPass.text.Trim())
        {
            ParentalControlPassPanel.SetActive(false);
            GameController.Instance.UIControllerInstance.objChannelSearch_InputField.SetActive(false);
            GameController.Instance.OpenChannelListPanel(GameController.Instance.CurrentCategories);
        }
        else
        {
            // The empty-entry message is reached only after a failed comparison.
            if (string.IsNullOrEmpty(inputPatentalCheckPass.text.Trim()))
            {
                ErrorManager.Instance.showError("Enter Password!");
                return;
            }
            ErrorManager.Instance.showError("Invalid Password!");
            inputPatentalCheckPass.ActivateInputField();
        }
    }

    /// <summary>
    /// Checks run in order: old PIN present, old PIN matches the stored one, new PIN present,
    /// confirmation present, then new PIN and confirmation equal. Each failure shows a message,
    /// focuses the field to correct and returns before anything is saved.
    /// </summary>
    public void UpdateParentalControlUpdatePin()
    {
        if (string.IsNullOrEmpty(inputPatentalPassOld.text.Trim()))
        {
            ErrorManager.Instance.showError("Enter old password!");
            inputPatentalPassOld.ActivateInputField();
            return;
        }
        // Both the typed and the stored PIN are trimmed before comparing, so surrounding spaces on
        // either side do not cause a mismatch.
        if (inputPatentalPassOld.text.Trim() != PlayerPrefs.GetString(GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url).Trim())
        {
            ErrorManager.Instance.showError("Invalid old password!");
            inputPatentalPassOld.ActivateInputField();
            return;
        }
        if (string.IsNullOrEmpty(inputPatentalPassUpdate.text.Trim()))
        {
            ErrorManager.Instance.showError("Enter new password!");
            inputPatentalPassUpdate.ActivateInputField();
            return;
        }
        if (string.IsNullOrEmpty(inputPatentalConfirmPassUpdate.text.Trim()))
        {
            ErrorManager.Instance.showError("Enter confirm password!");
            inputPatentalConfirmPassUpdate.ActivateInputField();
            return;
        }
        if (inputPatentalPassUpdate.text.Trim() != inputPatentalConfirmPassUpdate.text.Trim())
        {
            ErrorManager.Instance.showError("New password and confirm password are mismatched!");
            inputPatentalPassUpdate.ActivateInputField();
            return;
        }
        // Overwrites the same key, so the old PIN stops matching at once.
        PlayerPrefs.SetString(GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url, inputPatentalPassUpdate.text.Trim());
        ParentalControlUpdatePinPanel.SetActive(false);
        ErrorManager.Instance.showError("Pin Updated Successfully");
    }


    #endregion

}
