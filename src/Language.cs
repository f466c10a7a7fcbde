/*
 * Switches the whole user interface between ten languages at run time. The single method,
 * ChangeLanguage, reads the index selected in a Dropdown. One else-if branch per index from 0 to 9
 * writes fixed strings into the Text components wired up in the inspector, and into string fields
 * on the shared GameController.Instance that other code reads later. In each branch the EPG labels
 * depend on whether an EPGDATA.bin file exists under Application.persistentDataPath: update
 * wording if it does, install wording if not. The Arabic branch passes most of its strings through
 * ArabicFixer.Fix first. Finally the chosen index is saved in PlayerPrefs under "PlayerLanguage".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using System;
using System.IO;
using System.Runtime.InteropServices;
using ArabicSupport;

/// <summary>
/// Holds inspector references to labels spread across many panels, plus one dropdown and one plain
/// string. ChangeLanguage, its only method, rewrites those labels and a set of GameController
/// strings in place. The class keeps no record of the previous language apart from the index it
/// saves to PlayerPrefs.
/// </summary>
public class Language : MonoBehaviour
{

  [SerializeField] public GameObject LanuagePanel;
   /// <summary>
   /// Dropdown whose integer value picks the branch in ChangeLanguage. Indices 0 through 9 have
   /// branches. The value is written to PlayerPrefs at the end of each call, even when no branch
   /// matched it.
   /// </summary>
   [SerializeField] public Dropdown LanguageSlider;

  /// <summary>
  /// Header attributes only group the fields that follow under captions in the inspector. They have
  /// no effect at run time, so these references can be regrouped or renamed in the inspector layout
  /// without changing behaviour.
  /// </summary>
  [Header("DasboardPanel")]
  [SerializeField] public Text Live;
   [SerializeField] public Text Movies;
   [SerializeField] public Text Series;
   [SerializeField] public Text Catchup;
   [SerializeField] public Text CatchupComingSoon;
   [SerializeField] public Text Recording;
   [SerializeField] public Text RecordingComingSoon;
   [SerializeField] public Text InstallEpg;
   [SerializeField] public Text Settings;
   [SerializeField] public Text SwitchUser;
   [SerializeField] public Text MyAccount;
   [SerializeField] public Text Logout;
  [SerializeField] public Text Loggedin;
  [SerializeField] public Text Aboutus;

  [Header("ClientLoginPanel")]
   [SerializeField] public Text LoginDetails;
   [SerializeField] public Text UserNamePlaceholder;
   [SerializeField] public Text PasswordPlaceholder;
   [SerializeField] public Text RememberMe;
   [SerializeField] public Text LoginButton;
 
    [Header("MagPortalLoginPanel")]
   [SerializeField] public Text MagLoginDetails;
   /// <summary>
   /// Keeps the literal "Server URL :Port" in several branches. In the Arabic branch it is the one
   /// label literal assigned without going through ArabicFixer.Fix.
   /// </summary>
   [SerializeField] public Text NickNamePlaceholder;
   [SerializeField] public Text Linkplaceholder;
   [SerializeField] public Text ManageUser;
   [SerializeField] public Text MagUserNamePlaceholder;
   [SerializeField] public Text MagPasswordPlaceholder;
   [SerializeField] public Text AddUserButton;


    [Header("ManageUserPanel")]
   [SerializeField] public Text MUHeadingtext;
 
    /// <summary>
    /// List headings and empty-list messages. In each branch the live category heading and
    /// GameController.LiveTvHeading get the same string, so a new translation has to set both to
    /// stay consistent.
    /// </summary>
    [Header("CategoryList")]
   [SerializeField] public Text CLHeadingtext;
   [SerializeField] public Text CLNoRecordFound;

    [Header("ChannelList")]
   [SerializeField] public Text ChLHeadingtext;
   [SerializeField] public Text SearchBarPlaceholder;
   [SerializeField] public Text ChLNoRecordFound;
    [Header("Movies")]
   [SerializeField] public Text MHeadingtext;
   [SerializeField] public Text MSearchBarPlaceholder;
   [SerializeField] public Text MNoRecordFound;

    /// <summary>
    /// The movie info and series info panels have parallel caption sets, such as Directedby and
    /// SDirectedby. Each branch writes both sets, usually with identical words, so a wording change
    /// normally has to be made twice.
    /// </summary>
    [Header("MoviesInfo")]
   [SerializeField] public Text MiHeadingtext;
   [SerializeField] public Text Directedby;
   [SerializeField] public Text Duration;
   [SerializeField] public Text ReleaseDate;
   [SerializeField] public Text Genere;
   [SerializeField] public Text StarCast;
   [SerializeField] public Text WatchTrailer;
   [SerializeField] public Text AddToFav;
   [SerializeField] public Text RemoveToFav;

    [Header("SeriesInfo")]
   [SerializeField] public Text SHeadingtext;
   [SerializeField] public Text SDirectedby;
   [SerializeField] public Text SDuration;
   [SerializeField] public Text SReleaseDate;
   [SerializeField] public Text SGenere;
   [SerializeField] public Text SStarCast;
   [SerializeField] public Text Seasons;
   [SerializeField] public Text SAddToFav;
   [SerializeField] public Text SRemoveToFav;
   /// <summary>
   /// Plain string rather than a Text, so assigning it changes nothing on screen by itself. Code
   /// outside this method must read it for the value to appear. ChangeLanguage assigns it in the
   /// index 0 branch.
   /// </summary>
   public string NoEpisodeFound;

  [Header("Catchup")]
   [SerializeField] public Text CatchupHeading;
   [SerializeField] public Text CatchupChannelHeading;

    /// <summary>
    /// Captions for the account info screen. Only the labels are written here; the account values
    /// shown beside them are not touched by ChangeLanguage.
    /// </summary>
    [Header("UserAccountInfo")]
   [SerializeField] public Text Headingtext;
   [SerializeField] public Text IbluserName;
   [SerializeField] public Text IblAccountStatus;
   [SerializeField] public Text IblExpiryDate;
   [SerializeField] public Text IsTrial;
   [SerializeField] public Text IblActiveConnection;
   [SerializeField] public Text IblCreatedAt;
   [SerializeField] public Text IblMaxConnection;
   [SerializeField] public Text IblLogoutText;

    /// <summary>
    /// Player overlay captions. ChangeLanguage writes a no-program message into LiveTvNowInfo and
    /// LiveTvNextInfo, replacing whatever they held when the language was switched.
    /// </summary>
    [Header("VideoPanel_Live_UMP")]
   [SerializeField] public Text LiveTvBack;
   [SerializeField] public Text LiveTvNow;
   [SerializeField] public Text LiveTvNowInfo;
   [SerializeField] public Text LiveTvNext;
   [SerializeField] public Text LiveTvNextInfo;
   [SerializeField] public Text LiveTvError;
   [SerializeField] public Text NoRecordFoundPlayer;

    [Header("VideoPanel_movie_UMP")]
   [SerializeField] public Text MovieBack;
   [SerializeField] public Text MovTvError;
   
  /// <summary>
  /// Each popup has its own pair of No and Yes Text references. ChangeLanguage writes the same two
  /// words to the logout, delete, refresh, EPG and exit dialogs separately, so a changed word must
  /// be updated in all five places of a branch.
  /// </summary>
  [Header("LogoutPopUp")]
   [SerializeField] public Text LogOut;
   [SerializeField] public Text No;
   [SerializeField] public Text Yes;

    [Header("LogoutPopUp1")]
   [SerializeField] public Text DeleteUser;
   [SerializeField] public Text DNo;
   [SerializeField] public Text DYes;

  /// <summary>
  /// LoaderText is the only loader label written directly. The other loader messages live as
  /// strings on GameController and are written alongside it.
  /// </summary>
  [Header("Loader")]
   [SerializeField] public Text LoaderText;

    [Header("ChannelRefreshPopUp")]
   [SerializeField] public Text RefresText;
   [SerializeField] public Text RefreshNo;
   [SerializeField] public Text RefreshYES;

    /// <summary>
    /// Sort popup captions. The two option labels carry padding spaces inside their strings, as set
    /// in each branch.
    /// </summary>
    [Header("SortingPopUp")]
   [SerializeField] public Text SortingText;
   [SerializeField] public Text Default;
   [SerializeField] public Text TopAdded;

     [Header("EpgRefreshPopUp")]
   [SerializeField] public Text EpgText;
   [SerializeField] public Text ENo;
   [SerializeField] public Text EYes;

     [Header("ExitPopUp")]
   [SerializeField] public Text ExitText;
   [SerializeField] public Text ExNo;
   [SerializeField] public Text ExYes;

    /// <summary>
    /// Two menu variants share their wording. MenuPanel has a Sort entry that MenuPanel2 lacks, so
    /// each branch writes Home, refresh and logout twice but Sort once.
    /// </summary>
    [Header("MenuPanel")]
   [SerializeField] public Text Home;
   [SerializeField] public Text RefreshChannelsMoviesandSeries;
   [SerializeField] public Text Sort;
   [SerializeField] public Text MenuLogout;

    [Header("MenuPanel2")]
   [SerializeField] public Text Home2;
   [SerializeField] public Text RefreshChannelsMoviesandSeries2;
   [SerializeField] public Text MenuLogout2;

    [Header("EPGPanel")]
   [SerializeField] public Text EpgNoRecordFound;

     /// <summary>
     /// Settings panel captions. These are rewritten on every language change, including the
     /// caption of the language selector itself.
     /// </summary>
     [Header("SettingsPanel")]
   [SerializeField] public Text SelectLanguage;
   [SerializeField] public Text TimeFormat;
   /// <summary>
   /// HourFormat receives the 12-hour caption and HourFormt the 24-hour caption in each branch that
   /// writes them, despite the similar names.
   /// </summary>
   [SerializeField] public Text HourFormat;
   [SerializeField] public Text HourFormt;
   [SerializeField] public Text Automation;
   [SerializeField] public Text AutoUpChMoviesSeries;
   [SerializeField] public Text AutoUpEpg;
   [SerializeField] public Text StreamFormat;
   [SerializeField] public Text ParentalControl;
   /// <summary>
   /// In each branch that writes them, ParentalControlSetPin and ParentalControlSetPass receive
   /// identical strings, and so do ParentalControlUpdatePin and ParentalControlUpdatePass.
   /// </summary>
   [SerializeField] public Text ParentalControlSetPin;
   [SerializeField] public Text ParentalControlUpdatePin;
   [SerializeField] public Text ParentalControlSetPass;
   [SerializeField] public Text ParentalControlPass;
   [SerializeField] public Text ParentalControlUpdatePass;

    /// <summary>
    /// Captions of the resume-or-restart prompt: a heading question and two button labels.
    /// </summary>
    [Header("RecentWatchPanel")]
   [SerializeField] public Text RecentWatchHeading;
   [SerializeField] public Text RecentWatchStart;
   [SerializeField] public Text RecentWatchResume;

  /// <summary>
  /// Takes no arguments and re-reads LanguageSlider.value at each comparison. The branches are an
  /// else-if chain on exact integers, so at most one runs. A value outside 0 to 9 skips them all,
  /// leaving every label in its previous language while the value is still saved. Statements run
  /// top to bottom, so a missing Text reference or a null CurrentUserData throws partway through.
  /// That leaves earlier labels translated and later ones not, and the PlayerPrefs write is
  /// skipped.
  /// </summary>
  public void ChangeLanguage()
  {
    // Index 0 is English. Because each branch matches one dropdown index, the order of options in
    // the dropdown must match these numbers for the chosen option to produce the expected
    // language.
    if (LanguageSlider.value == 0)
    {
      // The eight EPG strings are stored on GameController before the file check, because the four
      // labels in both arms of that check copy from these fields rather than from literals. Moving
      // the check above them would show the previous language's wording. Both install and update
      // wording are stored whichever arm runs, so both are available to code that reads them
      // later.
      GameController.Instance.DashboardEpgTextUpdate = "UPDATE EPG";
      GameController.Instance.EpgPopupMsgUpdate = "EPG updated successfully";
      GameController.Instance.EpgPopupTextUpdate = "Are you sure want to update EPG Data?";
      GameController.Instance.EpgMenuTextUpdate = "Update EPG";
      GameController.Instance.DashboardEpgText = "INSTALL EPG";
     GameController.Instance.EpgPopupMsg = "EPG installed successfully";
      GameController.Instance.EpgPopupText = "Are you sure want to install EPG Data?";
      GameController.Instance.EpgMenuText = "Install EPG";
      // File.Exists returns false for a missing path and also when the file can't be checked, so
      // either case picks the install wording. Example: with EPGDATA.bin present,
      // EpgRefreshTextDashbord shows "UPDATE EPG"; without it, "INSTALL EPG".
      if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
      {
        // Update arm: the dashboard label, the refresh popup question and both menu entries, with
        // and without sort, take the update wording from the fields just set.
        GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgTextUpdate;
        GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupTextUpdate;
        GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuTextUpdate;
        GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuTextUpdate;
      }
      else
      {
       // Install arm: the same four labels take the install wording instead. EpgPopupMsg and
       // EpgPopupMsgUpdate are not applied to any label in either arm.
       GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgText;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupText;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuText;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuText;

      }


      // Assigning these GameController fields changes nothing on screen by itself. The new text
      // appears only where other code reads the fields after this call.
      GameController.Instance.MoviesHeading = "MOVIES";
      GameController.Instance.SeriesHeading = "SERIES";
      GameController.Instance.EpisodeHeading = "EPISODE";
      // Login and status messages are only stored. A message already on screen when the language
      // changes is not rewritten by this method.
      GameController.Instance.LoginInvalidUserPass = "Invalid Username or Password ! please try again";
      GameController.Instance.LoginAccountStatusExpired = "Your account status has expired!";
      GameController.Instance.LoginUserAdded = "User Added Successfully";
      GameController.Instance.MovieSeriesSuccess = "Live, Movies and Series loaded successfully";
      GameController.Instance.ExitFullScreen = "Press Esc to exit fullscreen";
      GameController.Instance.FillAllCredential = "Please Fill All Credentials !!";
      GameController.Instance.ItsComingSoon = "It's coming soon. Thanks";
    
      // The Movies and Series tile texts match MoviesHeading and SeriesHeading set earlier in this
      // branch, but they are separate assignments and must be kept in step by hand.
      Live.text = "LIVE TV";
      Movies.text = "MOVIES";
      Series.text = "SERIES";
      Catchup.text = "CATCH UP";
      CatchupComingSoon.text = "COMING SOON";
      Recording.text = "LIVE RECORDINGS";
     RecordingComingSoon.text = "COMING SOON";
      Settings.text = "SETTINGS";
      SwitchUser.text = "SWITCH USER";
      MyAccount.text = "MY ACCOUNT";
      Logout.text = "LOGOUT";
      Aboutus.text = "ABOUT US";
      // LoggedIn and Expiration are assigned just before SetLoggedIn and SetExpDate, and each
      // branch keeps this order. The calls dereference CurrentUserData.user_info, so a language
      // change needs a current user; with either null, a NullReferenceException ends the method
      // here.
      GameController.Instance.LoggedIn = "Logged In : ";
            GameController.Instance.Expiration = "Expiration : ";
      // Passes nickName and exp_date exactly as stored; this method neither translates nor formats
      // them.
      GameController.Instance.UIControllerInstance.SetLoggedIn(GameController.Instance.CurrentUserData.user_info.nickName);
      GameController.Instance.UIControllerInstance.SetExpDate(GameController.Instance.CurrentUserData.user_info.exp_date);
      
      // CatchupChannelHeading joins the catch-up word and the live TV word with " | ". When either
      // word changes in a translation, this combined string must be updated too.
      CatchupHeading.text = "CATCH UP";
      CatchupChannelHeading.text = "CATCH UP | LIVE";
      
      // Login form hint and button captions; the password hint contains two spaces inside the
      // literal.
      LoginDetails.text = "Enter Your Login Details";
      UserNamePlaceholder.text = "Enter Your Username";
      PasswordPlaceholder.text = "Enter Your  Password";
      RememberMe.text = "Remember me";
      LoginButton.text = "LOGIN";
      
      // Portal form captions, written separately from the client login form even where the words
      // match.
      MagLoginDetails.text = "Enter Your Login Details";
      NickNamePlaceholder.text = "Enter Any Name";
      MagUserNamePlaceholder.text = "Enter Your Username";
      MagPasswordPlaceholder.text = "Enter Your  Password";
      Linkplaceholder.text = "Server URL :Port";
      AddUserButton.text = "ADD USER";
      ManageUser.text = "MANAGE USER";
      MUHeadingtext.text = "MANAGE USERS";
      
      CLHeadingtext.text = "LIVE TV";
      CLNoRecordFound.text = "NO RECORD FOUND";
      GameController.Instance.LiveTvHeading = "LIVE TV";
      
      // The channel and movie search hints get the same literal, assigned twice.
      SearchBarPlaceholder.text = "Type for search";
      ChLNoRecordFound.text = "NO RECORD FOUND";
      MSearchBarPlaceholder.text = "Type for search";
      MNoRecordFound.text = "NO RECORD FOUND";
      
      // Movie info captions; most end in a colon, and the values printed beside them come from
      // elsewhere.
      MiHeadingtext.text = "MOVIE INFO";
      Directedby.text = "Directed By :";
      Duration.text = "Duration :";
      ReleaseDate.text = "Release Date :";
      Genere.text = "Genre :";
      StarCast.text = "Star Cast :";
      WatchTrailer.text = "Watch Trailer";
      AddToFav.text = "Add to Favourite";
      RemoveToFav.text = "Remove to Favourite";

      // Series info captions mirror the movie ones, plus a Seasons caption that the movie panel
      // has no equivalent for.
      SHeadingtext.text = "SERIES INFO";
      SDirectedby.text = "Directed By :";
      SDuration.text = "Duration :";
      SReleaseDate.text = "Release Date :";
      SGenere.text = "Genre :";
      SStarCast.text = "Star Cast :";
      Seasons.text = "Seasons";
      SAddToFav.text = "Add to Favourite";
      SRemoveToFav.text = "Remove to Favourite";
      // Written to the string field, not to a Text, so this line displays nothing.
      NoEpisodeFound = "NO EPISODE FOUND";
      
      // Account info captions, each ending in a colon except the logout button text.
      Headingtext.text = "ACCOUNT INFO";
      IbluserName.text = "Username :";
      IblAccountStatus.text = "Account Status :";
      IblExpiryDate.text = "Expiry Date :";
      IsTrial.text = "Is Trial :";
      IblActiveConnection.text = "Active Connection :";
      IblCreatedAt.text = "Created At :";
      IblMaxConnection.text = "Max Connection :";
      IblLogoutText.text = "LOGOUT";

      // The live player's and the movie player's back buttons receive the same word.
      LiveTvBack.text = "BACK";
      LiveTvNow.text = "Now:";
      LiveTvNext.text = "Next:";
      // Overwrites the now and next programme labels with a no-info message. If a channel's guide
      // text was showing, the switch replaces it.
      LiveTvNowInfo.text = "No Program Info found";
      LiveTvNextInfo.text = "No Program Info found";
      // Live and movie error captions carry an identical sentence, assigned twice.
      LiveTvError.text = "Sorry, this video can not be played. Please try again or pick another video.";
      MovieBack.text = "BACK";
      MovTvError.text = "Sorry, this video can not be played. Please try again or pick another video.";
      
      // Logout and delete dialogs each get a question plus their own No and Yes texts.
      LogOut.text = "Do you want to Logout !";
      No.text = "NO";
      Yes.text = "YES";
      
      DeleteUser.text = "Do you want to Delete !";
      DNo.text = "NO";
      DYes.text = "YES";
      
      // LoaderText gets the loading message, and LoaderOldText keeps an identical copy on
      // GameController. When editing a translation, keep the two literals equal.
      LoaderText.text = "Please wait, while loading…";

      GameController.Instance.LoaderOldText = "Please wait, while loading…";
      // OldLoader and the two EPG loader strings are alternative waiting messages for update and
      // EPG work; only their storage happens here.
      GameController.Instance.OldLoader =  "Please wait, while updating...";
      GameController.Instance.LoaderEpgTextUpdate   = "Please wait, while updating EPG...";
      GameController.Instance.LoaderEpgTextInstall = "Please wait, while installing EPG...";
      
      // Refresh confirmation question with its own No and Yes references.
      RefresText.text = "Would you like to refresh your all data ( Live, Movies and Series )";
      RefreshNo.text = "NO";
      RefreshYES.text = "YES";
      
      SortingText.text = "Sort According to :";
      // Two leading spaces are part of both sort option labels in each branch except the Arabic
      // one, which puts two spaces at the end of its literals instead.
      Default.text = "  Default";
      TopAdded.text = "  Top Added";
      
      // The EPG popup's No and Yes texts are set here, while its question text comes from the EPG
      // arm earlier in the branch.
      ENo.text = "NO";
      EYes.text = "YES";
      
      // Exit dialog question and answers.
      ExitText.text = "Do you want to exit ?";
      ExNo.text = "NO";
      ExYes.text = "YES";
      
      // Both menu variants get the same Home, refresh and logout words; only the first has Sort.
      Home.text = "Home";
      RefreshChannelsMoviesandSeries.text = "Refresh Channels";
      Sort.text = "Sort";
      MenuLogout.text = "Logout";
      
      Home2.text = "Home";
      RefreshChannelsMoviesandSeries2.text = "Refresh Channels";
      MenuLogout2.text = "Logout";
      
      // EPG panel column headers are stored as GameController strings, not written to Text
      // components.
      GameController.Instance.EpgStartTime = "START TIME";
      GameController.Instance.EpgEndTime = "END TIME";
      GameController.Instance.EpgTitle = "TITLE";
      GameController.Instance.EpgDesc = "DESCRIPTION";
      EpgNoRecordFound.text = "NO RECORDS FOUND";
      // The panel button strings are separate fields from EpgMenuText and EpgMenuTextUpdate, so
      // they can differ in wording even though they match in this branch.
      GameController.Instance.EpgPanelBtnInstallEpg = "Install EPG";
      GameController.Instance.EpgPanelBtnUpdateEpg = "Update EPG";
      

      // Settings captions; the hour-format labels start with the hour count, 12 or 24.
      SelectLanguage.text = "Select Language";
      TimeFormat.text = "Time Format";
      Automation.text = "Automation";
      AutoUpChMoviesSeries.text = "Auto-Update Channels";
      AutoUpEpg.text = "Auto-Update EPG";
      HourFormat.text = "12 Hour-Format";
      HourFormt.text = "24 Hour-Format";
      StreamFormat.text = "Stream Format";
      // Resume prompt: a question, a start-over button and a resume button.
      RecentWatchHeading.text = "Do you wish to resume from where you stopped?";
      RecentWatchStart.text = "STARTOVER";
      RecentWatchResume.text = "RESUME";
      // Parental control captions; the set and update pairs repeat the same two strings.
      ParentalControl.text = "Parental Control";
      ParentalControlSetPin.text = "Set Parental Control";
      ParentalControlUpdatePin.text = "Update Pin";
      ParentalControlSetPass.text = "Set Parental Control";
      ParentalControlPass.text = "Parental Password";
      ParentalControlUpdatePass.text = "Update Pin";
      
    }
    else if (LanguageSlider.value == 1) {
      // Index 1 is Polish. As in the index 0 branch, the eight EPG fields are set first so that
      // the file check below can copy them into the labels.
      GameController.Instance.DashboardEpgTextUpdate = "AKTUALIZACJA EPG";
      GameController.Instance.EpgPopupMsgUpdate = "EPG zaktualizowany pomyślnie";
      GameController.Instance.EpgPopupTextUpdate = "Czy na pewno chcesz zaktualizować dane EPG?";
      GameController.Instance.EpgMenuTextUpdate = "Aktualizacja EPG";
      GameController.Instance.DashboardEpgText = "ZAINSTALOWAĆ EPG";
      GameController.Instance.EpgPopupMsg = "EPG został pomyślnie zainstalowany";
      GameController.Instance.EpgPopupText = "Czy na pewno chcesz zainstalować dane EPG?";
      GameController.Instance.EpgMenuText = "zainstalować EPG";

      // With EPGDATA.bin present, the dashboard shows "AKTUALIZACJA EPG" and both menu entries
      // "Aktualizacja EPG". Without it they show "ZAINSTALOWAĆ EPG" and "zainstalować EPG".
      if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
      {
        GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupTextUpdate;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuTextUpdate;
      }
      else
      {
GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgText;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupText;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuText;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuText;

      }




      // MoviesHeading and the Movies tile both receive "KINO" in this branch, through separate
      // assignments.
      GameController.Instance.MoviesHeading = "KINO";
      GameController.Instance.SeriesHeading = "SERIA";
      GameController.Instance.EpisodeHeading = "EPIZOD";
      GameController.Instance.LoginInvalidUserPass = "Nieprawidłowa nazwa użytkownika lub hasło ! proszę spróbuj ponownie";
      GameController.Instance.LoginAccountStatusExpired = "Twój status konta wygasł!";
      GameController.Instance.LoginUserAdded = "Użytkownik dodany pomyślnie";
      GameController.Instance.MovieSeriesSuccess = "Żyć, filmy i seriale załadowane pomyślnie";
      GameController.Instance.ExitFullScreen = "Naciśnij klawisz Esc, aby wyjść z trybu pełnoekranowego";
      GameController.Instance.FillAllCredential = "Proszę wypełnić wszystkie dane uwierzytelniające !!";
      GameController.Instance.ItsComingSoon = "To jest przyjście wkrótce !!";
    
      Live.text = "TELEWIZJA NA ŻYWO";
      Movies.text = "KINO";
      Series.text = "SERIA";
      Catchup.text = "DOGONIĆ";
      CatchupComingSoon.text = "WKRÓTCE";
      Recording.text = "NAGRYWANIE NA ŻYWO";
      RecordingComingSoon.text = "WKRÓTCE";
      Settings.text = "USTAWIENIA";
      SwitchUser.text = "ZMIEŃ UŻYTKOWNIKA";
      MyAccount.text = "MOJE KONTO";
      Logout.text = "WYLOGUJ";
      Aboutus.text = "O NAS";
      GameController.Instance.LoggedIn = "Zalogowany : ";
            GameController.Instance.Expiration = "Ekspiracja : ";
      // Runs after the Polish LoggedIn and Expiration prefixes are stored, with the same
      // dependence on CurrentUserData as in the other branches.
      GameController.Instance.UIControllerInstance.SetLoggedIn(GameController.Instance.CurrentUserData.user_info.nickName);
      GameController.Instance.UIControllerInstance.SetExpDate(GameController.Instance.CurrentUserData.user_info.exp_date);
      
      CatchupHeading.text = "DOGONIĆ";
      CatchupChannelHeading.text = "DOGONIĆ | TELEWIZJA NA ŻYWO";
      
      LoginDetails.text = "Wprowadź swoje dane logowania";
      UserNamePlaceholder.text = "Wpisz twoją nazwę użytkownika";
      PasswordPlaceholder.text = "Wprowadź hasło";
      RememberMe.text = "Zapamiętaj mnie";
      LoginButton.text = "ZALOGUJ SIĘ";
      
      MagLoginDetails.text = "Wprowadź swoje dane logowania";
      NickNamePlaceholder.text = "Wpisz dowolną nazwę";
      MagUserNamePlaceholder.text = "Wpisz twoją nazwę użytkownika";
      MagPasswordPlaceholder.text = "Wprowadź hasło";
      Linkplaceholder.text = "Server URL :Port";
      AddUserButton.text = "DODAJ UŻYTKOWNIKA";
      ManageUser.text = "ZARZĄDZAJ USER";
      MUHeadingtext.text = "Zarządzaj użytkownikami";
      
      CLHeadingtext.text = "TELEWIZJA NA ŻYWO";
      CLNoRecordFound.text = "NIC NIE ZNALEZIONO";
      GameController.Instance.LiveTvHeading = "TELEWIZJA NA ŻYWO";
      
      // Both search hints get the same Polish sentence, which also mentions pressing enter.
      SearchBarPlaceholder.text = "Wpisz dla wyszukiwania i naciśnij enter";
      ChLNoRecordFound.text = "NIC NIE ZNALEZIONO";
      MSearchBarPlaceholder.text = "Wpisz dla wyszukiwania i naciśnij enter";
      MNoRecordFound.text = "NIE ZNALEZIONA NAGRANIA";
      
      MiHeadingtext.text = "FILM INFORMACJA";
      Directedby.text = "W reżyserii :";
      Duration.text = "Trwanie :";
      ReleaseDate.text = "Data wydania :";
      Genere.text = "Gatunek literacki";
      StarCast.text = "Gwiazda obsada :";
      WatchTrailer.text = "Oglądać zwiastun";
      AddToFav.text = "Dodaj do ulubionych";
      RemoveToFav.text = "Usuń do ulubionych";

      SHeadingtext.text = "SERIA INFORMACJA";
      SDirectedby.text = "W reżyserii :";
      SDuration.text = "Trwanie :";
      SReleaseDate.text = "Data wydania :";
      SGenere.text = "Gatunek literacki";
      SStarCast.text = "Gwiazda obsada :";
      Seasons.text = "seriale serii";
      SAddToFav.text = "Dodaj do ulubionych";
      SRemoveToFav.text = "Usuń do ulubionych";
      
      Headingtext.text = "INFORMACJE O KONCIE";
      IbluserName.text = "Nazwa Użytkownika :";
      IblAccountStatus.text = "Status Konta :";
      IblExpiryDate.text = "Data wygaśnięcia :";
      IsTrial.text = "Jest Trial :";
      IblActiveConnection.text = "Aktywne połączenie :";
      IblCreatedAt.text = "Utworzono w :";
      IblMaxConnection.text = "Maksymalne połączenie";
      IblLogoutText.text = "WYLOGUJ";

      LiveTvBack.text = "Z POWROTEM";
      LiveTvNow.text = "Teraz:";
      LiveTvNext.text = "Kolejny:";
      LiveTvNowInfo.text = "Nie znaleziono informacji o programie";
      LiveTvNextInfo.text = "Nie znaleziono informacji o programie";
      LiveTvError.text = "Przepraszamy, ten film nie może być odtworzony. Spróbuj ponownie lub wybierz inny film";
      MovieBack.text = "Z POWROTEM";
      MovTvError.text = "Przepraszamy, ten film nie może być odtworzony. Spróbuj ponownie lub wybierz inny film";
      
      LogOut.text = "Czy chcesz wylogować!";
      // "Nie" and "Tak" are written to five separate dialog pairs in this branch; changing either
      // word means editing all five.
      No.text = "Nie";
      Yes.text = "Tak";
      
      DeleteUser.text = "Czy chcesz usunąć !";
      DNo.text = "Nie";
      DYes.text = "Tak";
      
      // LoaderText and LoaderOldText receive the same Polish loading sentence.
      LoaderText.text = "Proszę czekać, podczas ładowania ...";

      GameController.Instance.LoaderOldText = "Proszę czekać, podczas ładowania ...";
      GameController.Instance.OldLoader =  "Proszę poczekać na aktualizację (na żywo, filmy i seriale)";
      GameController.Instance.LoaderEpgTextUpdate = "Proszę czekać, aktualizując Przewodnik TV...";
      GameController.Instance.LoaderEpgTextInstall = "Poczekaj na zainstalowanie EPG";
      
      RefresText.text = "Czy chcesz odświeżyć wszystkie swoje dane(na żywo, filmy i seriale)";
      RefreshNo.text = "Nie";
      RefreshYES.text = "Tak";
      
      SortingText.text = "Sortuj według :";
      Default.text = "  Domyślna";
      TopAdded.text = "  Najczęściej dodawane";

      ENo.text = "Nie";
      EYes.text = "Tak";
      
      ExitText.text = "Czy chcesz wyjść ?";
      ExNo.text = "Nie";
      ExYes.text = "Tak";
      
      // The Home, refresh and logout words are written to both menu variants.
      Home.text = "Dom";
      RefreshChannelsMoviesandSeries.text = "Odśwież kanały, filmy i serie";
      Sort.text = "Sortować";
      MenuLogout.text = "Wyloguj";
      
      Home2.text = "Dom";
      RefreshChannelsMoviesandSeries2.text = "Odśwież kanały, filmy i serie";
      MenuLogout2.text = "Wyloguj";
      
      GameController.Instance.EpgStartTime = "CZAS ROZPOCZĘCIA";
      GameController.Instance.EpgEndTime = "KONIEC CZASU";
      GameController.Instance.EpgTitle = "TYTUŁ";
      GameController.Instance.EpgDesc = "OPIS";
      EpgNoRecordFound.text = "NIC NIE ZNALEZIONO";
      GameController.Instance.EpgPanelBtnInstallEpg = "zainstalować EPG";
      GameController.Instance.EpgPanelBtnUpdateEpg = "Aktualizacja EPG";
      

      // Polish settings captions; the hour-format captions keep the digits at the front.
      SelectLanguage.text = "Wybierz język";
      TimeFormat.text = "Format czasu";
      Automation.text = "Automatyzacja";
      AutoUpChMoviesSeries.text = "Automatycznie aktualizuj kanały, filmy i seriale";
      AutoUpEpg.text = "Automatyczna aktualizacja EPG";
      HourFormat.text = "12 Format godzinowy";
      HourFormt.text = "24 Format godzinowy";
      StreamFormat.text = "Format strumienia";
      RecentWatchHeading.text = "Czy chcesz wznowić z miejsca, w którym się zatrzymałeś?";
      RecentWatchStart.text = "ZACZĄĆ OD NOWA";
      RecentWatchResume.text = "WZNAWIANIE";
      ParentalControl.text = "Kontrola rodzicielska";
      // Polish parental control captions, the set and update pairs repeating identical strings.
      ParentalControlSetPin.text = "Ustaw kontrolę rodzicielską";
      ParentalControlUpdatePin.text = "Zaktualizuj pin";
      ParentalControlSetPass.text = "Ustaw kontrolę rodzicielską";
      ParentalControlPass.text = "Hasło rodzicielskie";
      ParentalControlUpdatePass.text = "Zaktualizuj pin";
      
    }
    else if (LanguageSlider.value == 2) {
      // Index 2 is Portuguese. Example: with EPGDATA.bin present, the dashboard reads "ATUALIZAR
      // EPG"; otherwise it reads "INSTALAR EPG".
      GameController.Instance.DashboardEpgTextUpdate = "ATUALIZAR EPG";
      GameController.Instance.EpgPopupMsgUpdate = "EPG atualizado com sucesso";
      GameController.Instance.EpgPopupTextUpdate = "Tem certeza de que deseja atualizar os dados do EPG?";
      GameController.Instance.EpgMenuTextUpdate = "Atualizar EPG";
      GameController.Instance.DashboardEpgText = "INSTALAR EPG";
      GameController.Instance.EpgPopupMsg = "EPG instalado com sucesso";
      GameController.Instance.EpgPopupText = "Tem certeza de que deseja instalar o EPG Data?";
      GameController.Instance.EpgMenuText = "Instalar EPG";

      // The popup question shown by EpgRefreshText is EpgPopupTextUpdate or EpgPopupText,
      // depending on whether the file exists.
      if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
      {
        
        GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupTextUpdate;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuTextUpdate;

      }
      else
      {
 GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgText;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupText;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuText;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuText;

      }

     



      // SeriesHeading and the Series tile both receive "SERIES" here, as in the English branch.
      GameController.Instance.MoviesHeading = "FILMES";
      GameController.Instance.SeriesHeading = "SERIES";
      GameController.Instance.EpisodeHeading = "EPISÓDIO";
      GameController.Instance.LoginInvalidUserPass = "Nome de usuário ou senha inválidos ! Por favor, tente novamente";
      GameController.Instance.LoginAccountStatusExpired = "O status da sua conta expirou!";
      GameController.Instance.LoginUserAdded = "Usuário adicionado com sucesso";
      GameController.Instance.MovieSeriesSuccess = "Ao vivo, filmes e séries carregados com sucesso";
      GameController.Instance.ExitFullScreen = "Pressione Esc para sair da tela cheia";
      GameController.Instance.FillAllCredential = "Por favor, preencha todas as credenciais!";
      GameController.Instance.ItsComingSoon = "Em breve. obrigado";
    
      Live.text = "TV AO VIVO";
      Movies.text = "FILMES";
      Series.text = "SERIES";
      Catchup.text = "ALCANÇAR";
      CatchupComingSoon.text = "EM BREVE";
      Recording.text = "GRAVAÇÕES AO VIVO";
      RecordingComingSoon.text = "EM BREVE";
      Settings.text = "DEFINIÇÕES";
      SwitchUser.text = "MUDAR DE UTILIZADOR";
      MyAccount.text = "MINHA CONTA";
      Logout.text = "SAIR";
      Aboutus.text = "SOBRE NÓS";
      GameController.Instance.LoggedIn = "Logado : ";
            GameController.Instance.Expiration = "expiração : ";
      // Uses the Portuguese prefixes assigned just before; the nickname and expiry date pass
      // through unchanged.
      GameController.Instance.UIControllerInstance.SetLoggedIn(GameController.Instance.CurrentUserData.user_info.nickName);
      GameController.Instance.UIControllerInstance.SetExpDate(GameController.Instance.CurrentUserData.user_info.exp_date);
      
      CatchupHeading.text = "ALCANÇAR";
      CatchupChannelHeading.text = "ALCANÇAR | TV AO VIVO";
      
      LoginDetails.text = "Digite seus detalhes de login";
      UserNamePlaceholder.text = "entre com seu nome de usuário";
      PasswordPlaceholder.text = "Coloque sua senha";
      RememberMe.text = "Lembre de mim";
      LoginButton.text = "ENTRAR";
      
      // In this branch MagLoginDetails differs in wording from LoginDetails, showing that the two
      // forms are translated independently.
      MagLoginDetails.text = "Insira seus detalhes de login";
      NickNamePlaceholder.text = "Digite qualquer nome";
      MagUserNamePlaceholder.text = "Entre com seu nome de usuário";
      MagPasswordPlaceholder.text = "Coloque sua senha";
      Linkplaceholder.text = "URL do servidor: porta";
      AddUserButton.text = "ADICIONAR USUÁRIO";
      ManageUser.text = "GERENCIAR USUÁRIO";
      MUHeadingtext.text = "GERENCIAR USUÁRIOS";
      
      CLHeadingtext.text = "TV AO VIVO";
      CLNoRecordFound.text = "NENHUM REGISTRO ENCONTRADO";
      GameController.Instance.LiveTvHeading = "TV AO VIVO";
      
      SearchBarPlaceholder.text = "Digite para pesquisar e pressione enter";
      ChLNoRecordFound.text = "NENHUM REGISTRO ENCONTRADO";
      MSearchBarPlaceholder.text = "Digite para pesquisar e pressione enter";
      MNoRecordFound.text = "NENHUM REGISTRO ENCONTRADO";
      
      // Portuguese movie info captions; the series captions that follow are written separately.
      MiHeadingtext.text = "INFO DO FILME";
      Directedby.text = "Dirigido por :";
      Duration.text = "Duração :";
      ReleaseDate.text = "Data de lançamento de:";
      Genere.text = "Gênero:";
      StarCast.text = "Star Cast:";
      WatchTrailer.text = "Assista ao trailer";
      AddToFav.text = "Adicionar aos Favoritos";
      RemoveToFav.text = "Remover para Favorito";
      
      SHeadingtext.text = "INFO SÉRIE";
      SDirectedby.text = "Dirigido por :";
      SDuration.text = "Duração :";
      SReleaseDate.text = "Data de lançamento :";
      SGenere.text = "Gênero:";
      SStarCast.text = "Star Cast :";
      Seasons.text = "Temporadas";
      SAddToFav.text = "Adicionar aos Favoritos";
      SRemoveToFav.text = "Remover para Favorito";

      Headingtext.text = "INFORMAÇÃO DA CONTA";
      IbluserName.text = "Nome do usuário:";
      IblAccountStatus.text = "Status da Conta:";
      IblExpiryDate.text = "Data de validade :";
      IsTrial.text = "É julgamento:";
      IblActiveConnection.text = "Conexão ativa:";
      IblCreatedAt.text = "Criado em :";
      IblMaxConnection.text = "Ligação Máxima:";
      IblLogoutText.text = "SAIR";

      LiveTvBack.text = "DE VOLTA";
      LiveTvNow.text = "Agora:";
      LiveTvNext.text = "Próximo:";
      LiveTvNowInfo.text = "Nenhuma informação do programa encontrada";
      LiveTvNextInfo.text = "Nenhuma informação do programa encontrada";
      LiveTvError.text = "Desculpe, este vídeo não pode ser reproduzido. Por favor, tente novamente ou escolha outro vídeo";
      MovieBack.text = "DE VOLTA";
      MovTvError.text = "Desculpe, este vídeo não pode ser reproduzido. Por favor, tente novamente ou escolha outro vídeo.";
      
      LogOut.text = "Você quer sair!";
      // "NÃO" and "SIM" fill the answer buttons of all five dialogs in this branch.
      No.text = "NÃO";
      Yes.text = "SIM";
      
      DeleteUser.text = "Você quer deletar !";
      DNo.text = "NÃO";
      DYes.text = "SIM";
      
      // LoaderText and LoaderOldText receive the same Portuguese loading sentence.
      LoaderText.text = "Por favor, aguarde enquanto carrega...";

      GameController.Instance.LoaderOldText = "Por favor, aguarde enquanto carrega...";
      GameController.Instance.OldLoader =  "Por favor, aguarde enquanto atualiza (ao vivo, filmes e séries)";
      GameController.Instance.LoaderEpgTextUpdate = "Por favor, aguarde enquanto atualiza o Guia de TV...";
      GameController.Instance.LoaderEpgTextInstall = "Por favor, aguarde enquanto instala o EPG ...";
      
      RefresText.text = "Gostaria de atualizar todos os seus dados (ao vivo, filmes e séries)";
      RefreshNo.text = "NÃO";
      RefreshYES.text = "SIM";
      
      SortingText.text = "Ordenar de acordo com:";
      Default.text = "  Padrão";
      TopAdded.text = "  Top Adicionado";
      
      ENo.text = "NÃO";
      EYes.text = "SIM";
      
      ExitText.text = "Você quer sair?";
      ExNo.text = "NÃO";
      ExYes.text = "SIM";
      
      // Portuguese menu captions, written to both menu variants.
      Home.text = "Casa";
      RefreshChannelsMoviesandSeries.text = "Atualizar canais, filmes e séries";
      Sort.text = "Ordenar";
      MenuLogout.text = "Sair";
      
      Home2.text = "Casa";
      RefreshChannelsMoviesandSeries2.text = "Atualizar canais, filmes e séries";
      MenuLogout2.text = "Sair";
      
      GameController.Instance.EpgStartTime = "COMEÇAR TEMPO";
      GameController.Instance.EpgEndTime = "FIM DO TEMPO";
      GameController.Instance.EpgTitle = "TÍTULO";
      GameController.Instance.EpgDesc = "DESCRIÇÃO";
      EpgNoRecordFound.text = "Nenhum registro foi encontrado";
      GameController.Instance.EpgPanelBtnInstallEpg = "Instalar EPG";
      GameController.Instance.EpgPanelBtnUpdateEpg = "Atualizar EPG";
      

      // Portuguese settings, recent-watch and parental captions close this branch.
      SelectLanguage.text = "Selecione o idioma";
      TimeFormat.text = "Formato da hora";
      Automation.text = "Automação";
      AutoUpChMoviesSeries.text = "Atualizar automaticamente canais, filmes e séries";
      AutoUpEpg.text = "Atualização automática EPG";
      HourFormat.text = "12 Formato de hora";
      HourFormt.text = "24 Formato de hora";
      StreamFormat.text = "Corrente Formato";
      RecentWatchHeading.text = "Deseja retomar de onde parou?";
      RecentWatchStart.text = "RECOMEÇAR";
      RecentWatchResume.text = "RETOMAR";
      ParentalControl.text = "Controle dos pais";
      ParentalControlSetPin.text = "Definir controle parental";
      ParentalControlUpdatePin.text = "Atualizar pin";
      ParentalControlSetPass.text = "Definir controle parental";
      ParentalControlPass.text = "Parental Senha";
      ParentalControlUpdatePass.text = "Atualizar pin";
  }
    else if (LanguageSlider.value == 3) {
      // Index 3 is Turkish. DashboardEpgText and EpgMenuText both receive "KUR EPG", while the
      // update fields carry "GÜNCELLEŞTİRME EPG" and "Güncelleştirme EPG".
      GameController.Instance.DashboardEpgTextUpdate = "GÜNCELLEŞTİRME EPG";
      GameController.Instance.EpgPopupMsgUpdate = "EPG başarıyla güncellendi";
      GameController.Instance.EpgPopupTextUpdate = "EPG Verilerini güncellemek istediğinizden emin misiniz?";
      GameController.Instance.EpgMenuTextUpdate = "Güncelleştirme EPG";
      GameController.Instance.DashboardEpgText = "KUR EPG";
      GameController.Instance.EpgPopupMsg = "EPG başarıyla yüklendi";
      GameController.Instance.EpgPopupText = "EPG Verisini yüklemek istediğinizden emin misiniz?";
      GameController.Instance.EpgMenuText = "KUR EPG";

      // Example: without EPGDATA.bin, both menu entries and the dashboard show "KUR EPG".
      if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
      {
        
        GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupTextUpdate;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuTextUpdate;

      }
      else
      {
 GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgText;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupText;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuText;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuText;

      }

      
      // Turkish headings and status messages stored on GameController for later use by other code.
      GameController.Instance.MoviesHeading = "FİLMLER";
      GameController.Instance.SeriesHeading = "DİZİ";
      GameController.Instance.EpisodeHeading = "BÖLÜM";
      GameController.Instance.LoginInvalidUserPass = "Geçersiz kullanıcı adı veya şifre! Lütfen tekrar deneyin";
      GameController.Instance.LoginAccountStatusExpired = "Hesap durumunuzun süresi doldu!";
      GameController.Instance.LoginUserAdded = "Kullanıcı Başarıyla Eklendi";
      GameController.Instance.MovieSeriesSuccess = "Canlı, Filmler ve Diziler yüklü başarılı olarak";
      GameController.Instance.ExitFullScreen = "Tam ekrandan çıkmak için Esc tuşuna basın.";
      GameController.Instance.FillAllCredential = "Lütfen tüm bilgileri doldurunuz !!";
      GameController.Instance.ItsComingSoon = "Yakında gelecek. Teşekkürler";
    
      Live.text = "CANLI TV";
      Movies.text = "FİLMLER";
      Series.text = "SERİSİ";
      Catchup.text = "Yakalamak";
      CatchupComingSoon.text = "ÇOK YAKINDA";
      Recording.text = "CANLI KAYITLAR";
      RecordingComingSoon.text = "ÇOK YAKINDA";
      Settings.text = "AYARLAR";
      SwitchUser.text = "KULLANICI DEĞİŞTİR";
      MyAccount.text = "HESABIM";
      Logout.text = "ÇIKIŞ YAP";
      Aboutus.text = "HAKKIMIZDA";
      GameController.Instance.LoggedIn = "Girildi : ";
            GameController.Instance.Expiration = "nefes verme : ";
      // Called after the Turkish LoggedIn and Expiration prefixes are stored.
      GameController.Instance.UIControllerInstance.SetLoggedIn(GameController.Instance.CurrentUserData.user_info.nickName);
      GameController.Instance.UIControllerInstance.SetExpDate(GameController.Instance.CurrentUserData.user_info.exp_date);
      
      CatchupHeading.text = "Yakalamak";
      CatchupChannelHeading.text = "Yakalamak | CANLI TV";
      
      LoginDetails.text = "Giriş Bilgilerinizi Girin";
      UserNamePlaceholder.text = "Kullanıcı adınızı giriniz";
      PasswordPlaceholder.text = "Şifrenizi girin";
      RememberMe.text = "Beni Hatırla";
      LoginButton.text = "OTURUM AÇ";
      
      MagLoginDetails.text = "Giriş Bilgilerinizi Girin";
      NickNamePlaceholder.text = "Herhangi bir isim girin";
      MagUserNamePlaceholder.text = "Kullanıcı adınızı giriniz";
      MagPasswordPlaceholder.text = "Şifrenizi girin";
      Linkplaceholder.text = "Server URL :Port";
      AddUserButton.text = "KULLANICI EKLE";
      ManageUser.text = "KULLANICI YÖNET";
      MUHeadingtext.text = "KULLANICILARI YÖNET";
      
      CLHeadingtext.text = "CANLI TV";
      CLNoRecordFound.text = "KAYIT BULUNAMADI";
      GameController.Instance.LiveTvHeading = "CANLI TV";
      
      SearchBarPlaceholder.text = "Aramak için yazın ve enter tuşuna basın";
      ChLNoRecordFound.text = "KAYIT BULUNAMADI";
      MSearchBarPlaceholder.text = "Aramak için yazın ve enter tuşuna basın";
      MNoRecordFound.text = "KAYIT BULUNAMADI";
      
      // Turkish movie info captions; the series block below repeats most of them.
      MiHeadingtext.text = "FİLM BİLGİSİ";
      Directedby.text = "Yöneten :";
      Duration.text = "Süre :";
      ReleaseDate.text = "Yayın tarihi :";
      Genere.text = "Tür :";
      StarCast.text = "Yıldız atışı :";
      WatchTrailer.text = "Fragmanı izle";
      AddToFav.text = "Sık Kullanılana Ekle";
      RemoveToFav.text = "Sık Kullanılandan kaldır";

      SHeadingtext.text = "SERİSİ BİLGİ";
      SDirectedby.text = "Yöneten :";
      SDuration.text = "Süre :";
      SReleaseDate.text = "Yayın tarihi :";
      SGenere.text =  "Tür :"; 
      SStarCast.text =    "Yıldız atışı :";
      Seasons.text = "Mevsimler";
      SAddToFav.text = "Sık Kullanılana Ekle";
      SRemoveToFav.text = "Sık Kullanılandan kaldır";
      
      Headingtext.text = "HESAP BİLGİSİ";
      IbluserName.text = "Kullanıcı adı :";
      IblAccountStatus.text = "Hesap durumu :";
      IblExpiryDate.text = "Son kullanma tarihi :";
      IsTrial.text = "Deneme mi :";
      IblActiveConnection.text = "Aktif bağlantı :";
      IblCreatedAt.text = "At oluşturuldu :";
      IblMaxConnection.text = "Maksimum bağlantı :";
      IblLogoutText.text = "ÇIKIŞ YAP";

      LiveTvBack.text = "GERİ";
      LiveTvNow.text = "Şimdi:";
      LiveTvNext.text = "Sonraki:";
      LiveTvNowInfo.text = "Program Bilgisi bulunamadı";
      LiveTvNextInfo.text = "Program Bilgisi bulunamadı";
      LiveTvError.text = "Üzgünüz, bu video oynatılamıyor. Lütfen tekrar deneyin veya başka bir video seçin.";
      MovieBack.text = "GERİ";
      MovTvError.text = "Üzgünüz, bu video oynatılamıyor. Lütfen tekrar deneyin veya başka bir video seçin.";
      
      LogOut.text = "Çıkış yapmak ister misiniz?";
      // "Yok hayır" and "Evet" fill the answer buttons of all five dialogs in this branch.
      No.text = "Yok hayır";
      Yes.text = "Evet";
      
      DeleteUser.text = "Silmek istiyor musunuz !";
      DNo.text = "Yok hayır";
      DYes.text = "Evet";
      
      // LoaderText and LoaderOldText receive the same Turkish loading sentence.
      LoaderText.text = "Lütfen beklerken, yüklenirken…";

      GameController.Instance.LoaderOldText = "Lütfen beklerken, yüklenirken…";
      GameController.Instance.OldLoader =  "Lütfen güncellerken bekleyin (canlı, filmler ve diziler)";
      GameController.Instance.LoaderEpgTextUpdate = "EPG güncellenirken lütfen bekleyiniz ...";
      GameController.Instance.LoaderEpgTextInstall = "EPG yi kurarken lütfen bekleyiniz ...";
      
      RefresText.text = "Tüm verilerinizi yenilemek ister misiniz (Canlı, Filmler ve Diziler)";
      RefreshNo.text = "Yok hayır";
      RefreshYES.text = "Evet";
      
      // The sort caption literal ends with a trailing space, and the option labels keep two
      // leading spaces.
      SortingText.text = "Şuna Göre Sırala: ";
      Default.text = "  Varsayılan";
      TopAdded.text = "  En Çok Eklenenler";

      ENo.text = "Yok hayır";
      EYes.text = "Evet";
      
      ExitText.text = "Çıkmak ister misin ?";
      ExNo.text = "Yok hayır";
      ExYes.text = "Evet";
      
      Home.text = "Ev";
      RefreshChannelsMoviesandSeries.text = "Kanalları, Filmleri ve Serileri Yenile";
      Sort.text = "Çeşit";
      MenuLogout.text = "Çıkış Yap";
      
      Home2.text = "Ev";
      RefreshChannelsMoviesandSeries2.text = "Kanalları, Filmleri ve Serileri Yenile";
      MenuLogout2.text = "Çıkış Yap";
      
      // EpgPanelBtnInstallEpg receives "kurmak EPG", which differs from EpgMenuText set at the
      // start of the branch; the two fields are independent.
      GameController.Instance.EpgStartTime = "BAŞLAMA ZAMANI";
      GameController.Instance.EpgEndTime = "BİTİŞ ZAMANI";
      GameController.Instance.EpgTitle = "BAŞLIK";
      GameController.Instance.EpgDesc = "AÇIKLAMA";
      EpgNoRecordFound.text = "KAYIT BULUNAMADI";
      GameController.Instance.EpgPanelBtnInstallEpg = "kurmak EPG";
      GameController.Instance.EpgPanelBtnUpdateEpg = "Güncelleştirme EPG";
      

      // Turkish settings, recent-watch and parental captions close this branch.
      SelectLanguage.text = "Dil Seçin";
      TimeFormat.text = "Zaman formatı";
      Automation.text = "Otomasyon";
      AutoUpChMoviesSeries.text = "Kanalları, Filmleri ve Serileri Otomatik Güncelle";
      AutoUpEpg.text = "Otomatik güncelleme EPG";
      HourFormat.text = "12 Saat biçimi";
      HourFormt.text = "24 Saat biçimi";
      StreamFormat.text = "Akış Biçim";
      RecentWatchHeading.text = "Durdugunuz yerden devam etmek ister misiniz?";
      RecentWatchStart.text = "TEKRAR BAŞLAT";
      RecentWatchResume.text = "DEVAM ET";
      ParentalControl.text = "Ebeveyn Kontrolü";
      ParentalControlSetPin.text = "Ebeveyn Kontrolünü Ayarla";
      ParentalControlUpdatePin.text = "Pin Güncelle";
      ParentalControlSetPass.text = "Ebeveyn Kontrolünü Ayarla";
      ParentalControlPass.text = "Ebeveyn Şifresi";
      ParentalControlUpdatePass.text = "Pin Güncelle";
      
    }
    else if (LanguageSlider.value == 4) {
      // Index 4 is Croatian. Example: with EPGDATA.bin present, EpgRefreshTextDashbord reads
      // "AŽURIRANJE EPG"; without it, "INSTALIRATI EPG".
      GameController.Instance.DashboardEpgTextUpdate = "AŽURIRANJE EPG";
      GameController.Instance.EpgPopupMsgUpdate = "TV vodič uspješno je ažuriran";
      GameController.Instance.EpgPopupTextUpdate = "Jeste li sigurni da želite ažurirati EPG podatke?";
      GameController.Instance.EpgMenuTextUpdate = "Ažurirajte EPG";
      GameController.Instance.DashboardEpgText = "INSTALIRATI EPG";
     GameController.Instance.EpgPopupMsg = "EPG uspješno instaliran";
      GameController.Instance.EpgPopupText = "Jeste li sigurni da želite instalirati EPG podatke?";
      GameController.Instance.EpgMenuText = "Instalirajte EPG";

      // The same file check as in the other branches decides which wording reaches the four EPG
      // labels.
      if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
      {
      GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupTextUpdate;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuTextUpdate;


      }
      else
      {
        GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgText;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupText;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuText;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuText;

      }
      


      // Croatian headings; SeriesHeading and the Series tile both get "NIZ".
      GameController.Instance.MoviesHeading = "FILMOVI";
      GameController.Instance.SeriesHeading = "NIZ";
      GameController.Instance.EpisodeHeading = "EPIZODA";
      GameController.Instance.LoginInvalidUserPass = "Neispravno korisničko ime ili lozinka ! molim te pokušaj ponovno";
      GameController.Instance.LoginAccountStatusExpired = "Status računa je istekao!";
      GameController.Instance.LoginUserAdded = "Korisnik je uspješno dodan";
      GameController.Instance.MovieSeriesSuccess = "Uživo, filmovi i serije uspješno su učitani";
      GameController.Instance.ExitFullScreen = "Pritisnite Esc za izlaz iz cijelog zaslona";
      GameController.Instance.FillAllCredential = "Molimo ispunite sve vjerodajnice!";
      GameController.Instance.ItsComingSoon = "Uskoro dolazi. Hvala";
    
      Live.text = "TELEVIZIJA UŽIVO";
      Movies.text = "FILMOVI";
      Series.text = "NIZ";
      Catchup.text = "NADOKNADITI";
      CatchupComingSoon.text = "DOLAZI USKORO";
      Recording.text = "ZAPISI UŽIVO";
      RecordingComingSoon.text = "DOLAZI USKORO";
      Settings.text = "POSTAVKE";
      SwitchUser.text = "PREKIDAČ KORISNIKA";
      MyAccount.text = "MOJ RAČUN";
      Logout.text = "ODJAVITI SE";
      Aboutus.text = "O NAMA";
      GameController.Instance.LoggedIn = "Evidentirano : ";
            GameController.Instance.Expiration = "izdisanje : ";
      // Runs after the Croatian prefixes are stored and needs CurrentUserData.user_info to be set.
      GameController.Instance.UIControllerInstance.SetLoggedIn(GameController.Instance.CurrentUserData.user_info.nickName);
      GameController.Instance.UIControllerInstance.SetExpDate(GameController.Instance.CurrentUserData.user_info.exp_date);
      
      CatchupHeading.text = "NADOKNADITI";
      CatchupChannelHeading.text = "NADOKNADITI | TELEVIZIJA UŽIVO";
      
      LoginDetails.text = "Unesite podatke za prijavu";
      UserNamePlaceholder.text = "Unesite svoje korisničko ime";
      PasswordPlaceholder.text = "Unesite svoju lozinku";
      RememberMe.text = "Zapamti me";
      LoginButton.text = "PRIJAVITI SE";
      
      MagLoginDetails.text = "Unesite podatke za prijavu";
      NickNamePlaceholder.text = "Unesite bilo koje ime";
      MagUserNamePlaceholder.text = "Unesite svoje korisničko ime";
      MagPasswordPlaceholder.text = "Unesite svoju lozinku";
      Linkplaceholder.text = "URL poslužitelja: Port";
      AddUserButton.text = "DODATI KORISNIK";
      ManageUser.text = "UPRAVLJANJE KORISNIKOM";
      MUHeadingtext.text = "UPRAVLJANJE KORISNIKOM";
      
      CLHeadingtext.text = "TELEVIZIJA UŽIVO";
      // The three empty-list captions share one Croatian phrase, each assigned on its own.
      CLNoRecordFound.text = "NE SNIMITI PRONAĐENO";
      GameController.Instance.LiveTvHeading = "TELEVIZIJA UŽIVO";
      
      SearchBarPlaceholder.text = "Upišite za pretraživanje i pritisnite enter";
      ChLNoRecordFound.text = "NE SNIMITI PRONAĐENO";
      MSearchBarPlaceholder.text = "Upišite za pretraživanje i pritisnite enter";
      MNoRecordFound.text = "NE SNIMITI PRONAĐENO";
      
      MiHeadingtext.text = "FILM INFO";
      Directedby.text = "Režirao:";
      Duration.text = "Trajanje:";
      ReleaseDate.text = "Datum izlaska:";
      Genere.text = "Žanr:";
      StarCast.text = "Zvijezda zvijezde:";
      WatchTrailer.text = "Pogledajte Trailer";
      AddToFav.text = "Dodaj u favorite";
      RemoveToFav.text = "Ukloni u favorite";

      SHeadingtext.text = "INFORMACIJE O SERIJI";
      SDirectedby.text = "Režirao:";
      SDuration.text = "Trajanje:";
      SReleaseDate.text = "Datum izlaska:";
      SGenere.text = "Žanr:";
      SStarCast.text = "Zvijezda zvijezde:";
      Seasons.text = "Seasons";
      SAddToFav.text = "Dodaj u favorite";
      SRemoveToFav.text = "Ukloni u favorite";
      
      Headingtext.text = "INFORMACIJE RAČUNA";
      IbluserName.text = "Korisničko ime :";
      IblAccountStatus.text = "Status Računa :";
      IblExpiryDate.text = "Datum isteka:";
      IsTrial.text = "Probno je:";
      IblActiveConnection.text = "Aktivna veza:";
      IblCreatedAt.text = "Izrađeno na:";
      IblMaxConnection.text = "Maks.Veza:";
      IblLogoutText.text = "ODJAVITI SE";

      LiveTvBack.text = "LEĐA";
      LiveTvNow.text = "Sada:";
      LiveTvNext.text = "Idući:";
      LiveTvNowInfo.text = "Nema pronađenih informacija o programu";
      LiveTvNextInfo.text = "Nema pronađenih informacija o programu";
      LiveTvError.text = "Nažalost, ovaj se videozapis ne može reproducirati. Pokušajte ponovo ili odaberite drugi videozapis.";
      MovieBack.text = "LEĐA";
      MovTvError.text = "Nažalost, ovaj se videozapis ne može reproducirati. Pokušajte ponovo ili odaberite drugi videozapis.";
      
      LogOut.text = "Želite li se odjaviti!";
      // "NE" and "DA" fill the answer buttons of all five dialogs in this branch.
      No.text = "NE";
      Yes.text = "DA";
      
      DeleteUser.text = "Želite li izbrisati!";
      DNo.text = "NE";
      DYes.text = "DA";
      
      // LoaderText and LoaderOldText receive the same Croatian loading sentence.
      LoaderText.text = "Pričekajte dok se učitava ...";

      GameController.Instance.LoaderOldText = "Pričekajte dok se učitava ...";
      GameController.Instance.OldLoader =  "Pričekajte dok se ažuriranje (uživo, filmovi i serije)";
      GameController.Instance.LoaderEpgTextUpdate = "Pričekajte dok ažurirate EPG...";
      GameController.Instance.LoaderEpgTextInstall = "Pričekajte dok instalirate EPG...";
      
      RefresText.text = "Želite li osvježiti sve podatke (uživo, filmovi i serije)";
      RefreshNo.text = "NE";
      RefreshYES.text = "DA";
      
      SortingText.text = "Poredaj prema:";
      Default.text = "  Zadano";
      TopAdded.text = "  Najviše dodano";
      
      ENo.text = "NE";
      EYes.text = "DA";
      
      ExitText.text = "Želite li izaći?";
      ExNo.text = "NE";
      ExYes.text = "DA";
      
      // Croatian menu captions written to both menu variants.
      Home.text = "Dom";
      RefreshChannelsMoviesandSeries.text = "Osvježi kanale, filmove i serije";
      Sort.text = "Sortirati";
      MenuLogout.text = "Odjaviti se";
      
      Home2.text = "Dom";
      RefreshChannelsMoviesandSeries2.text = "Osvježi kanale, filmove i serije";
      MenuLogout2.text = "Odjaviti se";
      
      // Croatian EPG column headers and panel button strings.
      GameController.Instance.EpgStartTime = "POČETKA VRIJEME";
      GameController.Instance.EpgEndTime = "KRAJ VRIJEME";
      GameController.Instance.EpgTitle = "TITULA";
      GameController.Instance.EpgDesc = "OPIS";
      EpgNoRecordFound.text = "Nema pronađenih zapisa";
      GameController.Instance.EpgPanelBtnInstallEpg = "Instalirati EPG";
      GameController.Instance.EpgPanelBtnUpdateEpg = "Update EPG";
      

      // Croatian settings, recent-watch and parental captions close this branch.
      SelectLanguage.text = "Izaberi jezik";
      TimeFormat.text = "Vremenski format";
      Automation.text = "Automatizacija";
      AutoUpChMoviesSeries.text = "Automatsko ažuriranje kanala, filmova i serija";
      AutoUpEpg.text = "Automatsko ažuriranje EPG";
      HourFormat.text = "12 format sata";
      HourFormt.text = "24 format sata";
      StreamFormat.text = "potok Format";
      RecentWatchHeading.text = "Želite li nastaviti gdje ste stali?";
      RecentWatchStart.text = "OTVOR NAD";
      RecentWatchResume.text = "SAŽETAK";
      ParentalControl.text = "Roditeljska kontrola";
      ParentalControlSetPin.text = "Postavite roditeljsku kontrolu";
      ParentalControlUpdatePin.text = "Ažuriraj Pin";
      ParentalControlSetPass.text = "Postavite roditeljsku kontrolu";
      ParentalControlPass.text = "Roditeljska lozinka";
      ParentalControlUpdatePass.text = "Ažuriraj Pin";
      
  }
    else if (LanguageSlider.value == 5) {
      // Index 5 is Spanish. Example: with EPGDATA.bin present, the dashboard shows "ACTUALIZACIÓN
      // EPG" and the menu entries "Actualizar EPG".
      GameController.Instance.DashboardEpgTextUpdate = "ACTUALIZACIÓN EPG";
      GameController.Instance.EpgPopupMsgUpdate = "EPG actualizada con éxito";
      GameController.Instance.EpgPopupTextUpdate = "¿Estás seguro de que deseas actualizar los datos de EPG?";
      GameController.Instance.EpgMenuTextUpdate = "Actualizar EPG";
      GameController.Instance.DashboardEpgText = "INSTALAR EPG";
      GameController.Instance.EpgPopupMsg = "EPG instalada correctamente";
      GameController.Instance.EpgPopupText = "¿Seguro que quieres instalar datos EPG?";
      GameController.Instance.EpgMenuText = "Instalar EPG";

      
      
      // Without the file, the dashboard shows "INSTALAR EPG" and the menu entries "Instalar EPG".
      if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
      {
      GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupTextUpdate;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuTextUpdate;
      }
      else
      {
 GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgText;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupText;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuText;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuText;

      }



      // Spanish headings and status messages, stored on GameController.
      GameController.Instance.MoviesHeading = "PELÍCULAS";
      GameController.Instance.SeriesHeading = "SERIE";
      GameController.Instance.EpisodeHeading = "EPISODIO";
      GameController.Instance.LoginInvalidUserPass = "Usuario o contraseña invalido ! Inténtalo de nuevo";
      GameController.Instance.LoginAccountStatusExpired = "Su estado de cuenta ha expirado!";
      GameController.Instance.LoginUserAdded = "Usuario agregado Exitosamente";
      GameController.Instance.MovieSeriesSuccess = "Live, Películas y Series cargadas exitosamente";
      GameController.Instance.ExitFullScreen = "Presiona Esc para salir de pantalla completa";
      GameController.Instance.FillAllCredential = "Por favor llene todas las credenciales!";
      GameController.Instance.ItsComingSoon = "Viene pronto. Gracias";
    
      Live.text = "TV EN VIVO";
      Movies.text = "PELÍCULAS";
      Series.text = "SERIE";
      Catchup.text = "CATCH UP";
      CatchupComingSoon.text = "VINIENDO PRONTO";
      Recording.text = "GRABACIONES EN VIVO";
      RecordingComingSoon.text = "VINIENDO PRONTO";
      Settings.text = "AJUSTES";
      SwitchUser.text = "CAMBIAR DE USUARIO";
      MyAccount.text = "MI CUENTA";
      Logout.text = "CERRAR SESIÓN";
      Aboutus.text = "SOBRE NOSOTROS";
      GameController.Instance.LoggedIn = "Conectado : ";
            GameController.Instance.Expiration = "Vencimiento : ";
      // Called after the Spanish LoggedIn and Expiration prefixes are stored.
      GameController.Instance.UIControllerInstance.SetLoggedIn(GameController.Instance.CurrentUserData.user_info.nickName);
      GameController.Instance.UIControllerInstance.SetExpDate(GameController.Instance.CurrentUserData.user_info.exp_date);
      
      CatchupHeading.text = "CATCH UP";
      CatchupChannelHeading.text = "CATCH UP | TV EN VIVO";
      
      LoginDetails.text = "Ingrese sus detalles de inicio de sesión";
      UserNamePlaceholder.text = "Ingrese su nombre de usuario";
      PasswordPlaceholder.text = "Ingresa tu contraseña";
      RememberMe.text = "Recuérdame";
      LoginButton.text = "INICIAR SESIÓN";
      
      MagLoginDetails.text = "Ingrese sus detalles de inicio de sesión";
      NickNamePlaceholder.text = "Ingresa cualquier nombre";
      MagUserNamePlaceholder.text = "Ingrese su nombre de usuario";
      MagPasswordPlaceholder.text = "Ingresa tu contraseña";
      Linkplaceholder.text = "Server URL :Port";
      AddUserButton.text = "AGREGAR USUARIO";
      ManageUser.text = "GESTIONAR USUARIO";
      MUHeadingtext.text = "GESTIONAR USUARIOS";
      
      CLHeadingtext.text = "TV EN VIVO";
      // The three empty-list captions share one Spanish phrase, each assigned separately.
      CLNoRecordFound.text = "NINGÚN RECORD FUE ENCONTRADO";
      GameController.Instance.LiveTvHeading = "TV EN VIVO";
      
      SearchBarPlaceholder.text = "Escribe para buscar y presiona enter";
      ChLNoRecordFound.text = "NINGÚN RECORD FUE ENCONTRADO";
      MSearchBarPlaceholder.text = "Escribe para buscar y presiona enter";
      MNoRecordFound.text = "NINGÚN RECORD FUE ENCONTRADO";
      
      MiHeadingtext.text = "INFO PELÍCULA";
      Directedby.text = "Dirigido por :";
      Duration.text = "Duración :";
      ReleaseDate.text = "Fecha de lanzamiento :";
      Genere.text = "Género:";
      StarCast.text = "Elenco de estrellas:";
      WatchTrailer.text = "Ver el trailer";
      AddToFav.text = "Añadir a Favoritos";
      RemoveToFav.text = "Eliminar a favorito";
      
      SHeadingtext.text = "INFO DE LA SERIE";
      SDirectedby.text = "Dirigido por :";
      SDuration.text = "Duración :";
      SReleaseDate.text = "Fecha de lanzamiento :";
      SGenere.text = "Género:";
      SStarCast.text = "Elenco de estrellas:";
      Seasons.text = "Estaciones";
      SAddToFav.text = "Añadir a Favoritos";
      SRemoveToFav.text = "Eliminar a favorito";

      Headingtext.text = "INFORMACION DE CUENTA";
      IbluserName.text = "Nombre de usuario:";
      IblAccountStatus.text = "Estado de la cuenta :";
      IblExpiryDate.text = "Fecha de caducidad: ";
      IsTrial.text = "Es de prueba:";
      IblActiveConnection.text = "Conexión activa:";
      IblCreatedAt.text = "Creado en :";
      IblMaxConnection.text = "Conexión máxima:";
      IblLogoutText.text = "CERRAR SESIÓN";

      LiveTvBack.text = "ATRÁS";
      LiveTvNow.text = "Ahora:";
      LiveTvNext.text = "Próximo:";
      LiveTvNowInfo.text = "No se encontró información del programa";
      LiveTvNextInfo.text = "No se encontró información del programa";
      LiveTvError.text = "Lo sentimos, este vídeo no puede ser reproducido.Por favor, inténtalo de nuevo o elige otro video.";
      MovieBack.text = "ATRÁS";
      MovTvError.text = "Lo sentimos, este vídeo no puede ser reproducido.Por favor, inténtalo de nuevo o elige otro video.";
      
      // The logout question ends with a trailing space, and "NO" and "Sí" fill the dialog answer
      // buttons.
      LogOut.text = "¿Quieres cerrar sesión ? ";
      No.text = "NO";
      Yes.text = "Sí";
      
      DeleteUser.text = "Quieres borrar?";
      DNo.text = "NO";
      DYes.text = "Sí";
      
      // LoaderText and LoaderOldText receive the same Spanish loading sentence.
      LoaderText.text = "Por favor espere, mientras se carga ...";

      GameController.Instance.LoaderOldText = "Por favor espere, mientras se carga ...";
      GameController.Instance.OldLoader =  "Espera mientras la actualización (en vivo, películas, y series)";
      GameController.Instance.LoaderEpgTextUpdate = "Por favor, espere mientras se actualiza EPG...";
      GameController.Instance.LoaderEpgTextInstall = "Por favor espere mientras instala EPG...";
      
      RefresText.text = "¿Te gustaría actualizar todos tus datos (en vivo, películas y series)?";
      RefreshNo.text = "NO";
      RefreshYES.text = "Sí";
      
      SortingText.text = "Ordenar de acuerdo a";
      Default.text = "  Defecto";
      TopAdded.text = "  Top Agregado";
      
      ENo.text = "NO";
      EYes.text = "Sí";
      
      ExitText.text = "Quieres salir ?";
      ExNo.text = "NO";
      ExYes.text = "Sí";
      
      // Spanish menu captions written to both menu variants.
      Home.text = "Casa";
      RefreshChannelsMoviesandSeries.text = "Actualizar canales, películas y series";
      Sort.text = "Ordenar";
      MenuLogout.text = "Cerrar sesión";
      
      Home2.text = "Casa";
      RefreshChannelsMoviesandSeries2.text = "Actualizar canales, películas y series";
      MenuLogout2.text = "Cerrar sesión";
      
      // Spanish EPG column headers and panel button strings.
      GameController.Instance.EpgStartTime = "HORA DE INICIO";
      GameController.Instance.EpgEndTime = "HORA DE FINALIZACIÓN";
      GameController.Instance.EpgTitle = "TÍTULO";
      GameController.Instance.EpgDesc = "DESCRIPCIÓN";
      EpgNoRecordFound.text = "No se encontró ningún registro";
      GameController.Instance.EpgPanelBtnInstallEpg = "Instalar EPG";
      GameController.Instance.EpgPanelBtnUpdateEpg = "Actualizar EPG";
      

      // Spanish settings, recent-watch and parental captions close this branch.
      SelectLanguage.text = "Seleccione el idioma";
      TimeFormat.text = "Formato de tiempo";
      Automation.text = "Automatización";
      AutoUpChMoviesSeries.text = "Actualización automática de canales, películas y series";
      AutoUpEpg.text = "Actualización automática de EPG";
      HourFormat.text = "12 formato de hora";
      HourFormt.text = "24 formato de hora";
      StreamFormat.text = "Corriente Formato";
      RecentWatchHeading.text = "¿Quieres reanudar desde donde te detuviste?";
      RecentWatchStart.text = "COMENZAR DE NUEVO";
      RecentWatchResume.text = "REASUMIR";
      ParentalControl.text = "Control parental";
      ParentalControlSetPin.text = "conjunto Control parental";
      ParentalControlUpdatePin.text = "Actualizar Pin";
      ParentalControlSetPass.text = "conjunto Control parental";
      ParentalControlPass.text = "Contraseña de los padres";
      ParentalControlUpdatePass.text = "Actualizar Pin";
      
   }
   else if (LanguageSlider.value == 6) {
      // Index 6 passes each Arabic literal through ArabicFixer.Fix(text, true, false) before
      // storing it. Fix returns a reshaped copy with letters in their joined forms, in the visual
      // order that left-to-right UI Text draws correctly. The second argument keeps diacritic
      // marks; the third keeps Western digits. A new Arabic string added without Fix would show
      // disconnected letters in reverse order.
      GameController.Instance.DashboardEpgTextUpdate = ArabicFixer.Fix("تحديث EPG", true, false);
      GameController.Instance.EpgPopupMsgUpdate = ArabicFixer.Fix("تم تحديث دليل التلفزيون بنجاح", true, false);
      GameController.Instance.EpgPopupTextUpdate = ArabicFixer.Fix("هل أنت متأكد من أنك تريد تحديث بيانات EPG?", true, false);
      GameController.Instance.EpgMenuTextUpdate = ArabicFixer.Fix("تحديث EPG", true, false);
      GameController.Instance.DashboardEpgText = ArabicFixer.Fix("التثبت EPG", true, false);
      GameController.Instance.EpgPopupMsg = ArabicFixer.Fix("تم تثبيت دليل التلفزيون بنجاح", true, false);
      GameController.Instance.EpgPopupText = ArabicFixer.Fix("هل أنت متأكد من أنك تريد تثبيت EPG Data؟", true, false);
      GameController.Instance.EpgMenuText = ArabicFixer.Fix("تثبيت EPG", true, false);

      // The GameController fields above already hold Fix output, so the four EPG labels copy them
      // directly without another call.
      if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
      {
        

        GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgTextUpdate;
       GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupTextUpdate;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuTextUpdate;
      }
      else
      {
 GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgText;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupText;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuText;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuText;

      }

      

      // Headings and messages are stored after Fix, so code that reads these fields later receives
      // display-ready text.
      GameController.Instance.MoviesHeading = ArabicFixer.Fix("أفلام", true, false);
      GameController.Instance.SeriesHeading = ArabicFixer.Fix("سلسلة", true, false);
      GameController.Instance.EpisodeHeading = ArabicFixer.Fix("الحلقات", true, false);
      GameController.Instance.LoginInvalidUserPass = ArabicFixer.Fix("خطأ في اسم المستخدم أو كلمة مرور ! حاول مرة اخرى", true, false);
      GameController.Instance.LoginAccountStatusExpired = ArabicFixer.Fix("انتهت صلاحية حالة حسابك!", true, false);
      GameController.Instance.LoginUserAdded = ArabicFixer.Fix("تمت إضافة المستخدم بنجاح", true, false);
      GameController.Instance.MovieSeriesSuccess = ArabicFixer.Fix("يعيش ، أفلام وسلسلة محملة بنجاح", true, false);
      GameController.Instance.ExitFullScreen = ArabicFixer.Fix("اضغط على Esc للخروج من وضع ملء الشاشة", true, false);
      GameController.Instance.FillAllCredential = ArabicFixer.Fix("يرجى ملء جميع بيانات الاعتماد!", true, false);
      GameController.Instance.ItsComingSoon = ArabicFixer.Fix("قريبا. شكر", true, false);
        
        // Movies.text and MoviesHeading come from separate Fix calls on the same literal, and so
        // produce equal strings.
        Live.text =  ArabicFixer.Fix("تلفزيون مباشر", true, false);
        Movies.text = ArabicFixer.Fix("أفلام", true, false);
        Series.text = ArabicFixer.Fix("سلسلة", true, false);
        Catchup.text = ArabicFixer.Fix( "الحق", true, false);
        CatchupComingSoon.text = ArabicFixer.Fix("قريبا", true, false);
        Recording.text =ArabicFixer.Fix("تسجيلات حية", true, false);
        RecordingComingSoon.text = ArabicFixer.Fix("قريبا", true, false);
        Settings.text = ArabicFixer.Fix("الإعدادات", true, false);
        SwitchUser.text = ArabicFixer.Fix("تغير المستخدم", true, false);
        MyAccount.text = ArabicFixer.Fix("ليا لحساب", true, false);
        Logout.text =ArabicFixer.Fix("الخروج", true, false);
        Aboutus.text =ArabicFixer.Fix("معلومات عنا", true, false);
       
       // The Arabic prefixes put the colon and space at the start of the literal, where the other
       // branches put them at the end.
       GameController.Instance.LoggedIn = ArabicFixer.Fix(" : تم تسجيل الدخول", true, false);
            GameController.Instance.Expiration = ArabicFixer.Fix(" : انتهاء الصلاحية", true, false);
      // The nickname and expiry date are passed without ArabicFixer.Fix; only the prefix strings
      // set above differ from the other branches.
      GameController.Instance.UIControllerInstance.SetLoggedIn(GameController.Instance.CurrentUserData.user_info.nickName);
      GameController.Instance.UIControllerInstance.SetExpDate(GameController.Instance.CurrentUserData.user_info.exp_date);
      CatchupHeading.text = ArabicFixer.Fix("الحق", true, false);
      CatchupChannelHeading.text = ArabicFixer.Fix("الحق | تلفزيون مباشر", true, false);
      LoginDetails.text = ArabicFixer.Fix("أدخل تفاصيل تسجيل الدخول الخاصة بك", true, false);
      UserNamePlaceholder.text = ArabicFixer.Fix("أدخل اسم المستخدم الخاص بك", true, false);
      PasswordPlaceholder.text = ArabicFixer.Fix("ادخل رقمك السري", true, false);
      RememberMe.text = ArabicFixer.Fix("تذكرنى", true, false);
      LoginButton.text = ArabicFixer.Fix("تسجيل الدخول", true, false);
      MagLoginDetails.text = ArabicFixer.Fix("أدخل تفاصيل تسجيل الدخول الخاصة بك", true, false);
      NickNamePlaceholder.text = ArabicFixer.Fix("أدخل أي اسم", true, false);
      MagUserNamePlaceholder.text = ArabicFixer.Fix("أدخل اسم المستخدم الخاص بك", true, false);
      MagPasswordPlaceholder.text = ArabicFixer.Fix("ادخل رقمك السري", true, false);
      // The server hint stays in Latin characters and is assigned as a plain literal.
      Linkplaceholder.text = "Server URL :Port";
      AddUserButton.text = ArabicFixer.Fix("إضافة مستخدم", true, false);
      ManageUser.text = ArabicFixer.Fix("ادارة المستخدمين", true, false);
      MUHeadingtext.text = ArabicFixer.Fix("ادارة المستخدمين", true, false);
      CLHeadingtext.text = ArabicFixer.Fix("تلفزيون مباشر", true, false);
      CLNoRecordFound.text = ArabicFixer.Fix("لا يوجد سجلات", true, false);
      GameController.Instance.LiveTvHeading = ArabicFixer.Fix("تلفزيون مباشر", true, false);
      SearchBarPlaceholder.text = ArabicFixer.Fix("اكتب للبحث واضغط على مفتاح الإدخال", true, false);
      ChLNoRecordFound.text = ArabicFixer.Fix("لا يوجد سجلات", true, false);
      MSearchBarPlaceholder.text = ArabicFixer.Fix("اكتب للبحث واضغط على مفتاح الإدخال", true, false);
      MNoRecordFound.text = ArabicFixer.Fix("لا يوجد سجلات", true, false);
      MiHeadingtext.text = ArabicFixer.Fix("معلومات الفيلم", true, false);
      Directedby.text = ArabicFixer.Fix("الاخراج من:", true, false);
      Duration.text = ArabicFixer.Fix("المدة الزمنية :", true, false);
      ReleaseDate.text = ArabicFixer.Fix("يوم الاصدار :", true, false);
      Genere.text = ArabicFixer.Fix("نوع:", true, false);
      StarCast.text = ArabicFixer.Fix("نجوم الزهر :", true, false);
      WatchTrailer.text = ArabicFixer.Fix("مشاهدة اعلان", true, false);
      AddToFav.text = ArabicFixer.Fix("أضف إلى المفضلة", true, false);
      RemoveToFav.text = ArabicFixer.Fix("إزالة إلى المفضلة", true, false);
      SHeadingtext.text = ArabicFixer.Fix("سلسلة معلومات", true, false);
      SDirectedby.text = ArabicFixer.Fix("الاخراج من :", true, false);
      SDuration.text = ArabicFixer.Fix("المدة الزمنية :", true, false);
      SReleaseDate.text = ArabicFixer.Fix("يوم الاصدار :", true, false);
      SGenere.text = ArabicFixer.Fix("النوع:", true, false);
      SStarCast.text = ArabicFixer.Fix("نجوم الزهر :", true, false);
      Seasons.text = ArabicFixer.Fix("مواسم", true, false);
      SAddToFav.text = ArabicFixer.Fix("أضف إلى المفضلة", true, false);
      SRemoveToFav.text = ArabicFixer.Fix("إزالة إلى المفضلة", true, false);
      Headingtext.text = ArabicFixer.Fix("معلومات الحساب", true, false);
      IbluserName.text = ArabicFixer.Fix("اسم المستخدم :", true, false);
      IblAccountStatus.text =ArabicFixer.Fix("حالة الحساب :", true, false); 
      IblExpiryDate.text = ArabicFixer.Fix("تاريخ الانتهاء :", true, false);
      IsTrial.text = ArabicFixer.Fix("هي المحاكمة", true, false);
      IblActiveConnection.text = ArabicFixer.Fix("اتصال نشط:", true, false);
      IblCreatedAt.text = ArabicFixer.Fix("أنشئت في :", true, false);
      IblMaxConnection.text = ArabicFixer.Fix("ماكس اتصال:", true, false);
      IblLogoutText.text = ArabicFixer.Fix("الخروج", true, false);
      LiveTvBack.text = ArabicFixer.Fix("الى الخلف", true, false);
      // As with the login prefixes, the colon of the now and next captions sits at the start of
      // the literal.
      LiveTvNow.text = ArabicFixer.Fix(":الآن", true, false);
      LiveTvNext.text = ArabicFixer.Fix(":التالى", true, false);
      LiveTvNowInfo.text = ArabicFixer.Fix("لم يتم العثور على معلومات البرنامج", true, false);
      LiveTvNextInfo.text = ArabicFixer.Fix("لم يتم العثور على معلومات البرنامج", true, false);
      LiveTvError.text =  ArabicFixer.Fix("معذرة هذا الفيديو لا يمكن تشغيله. يرجى المحاولة مرة أخرى أو اختيار فيديو آخر.", true, false);
      MovieBack.text = ArabicFixer.Fix("الى الخلف", true, false);
      MovTvError.text = ArabicFixer.Fix("معذرة هذا الفيديو لا يمكن تشغيله. يرجى المحاولة مرة أخرى أو اختيار فيديو آخر.", true, false);
      LogOut.text = ArabicFixer.Fix("هل ترغب بالخروج !", true, false);
      No.text = ArabicFixer.Fix("لا", true, false);
      Yes.text = ArabicFixer.Fix("نعم فعلا", true, false);
      DeleteUser.text =ArabicFixer.Fix("هل تريد أن تحذف !", true, false);
      DNo.text = ArabicFixer.Fix("لا", true, false);
      DYes.text = ArabicFixer.Fix("نعم فعلا", true, false);
      // LoaderText and LoaderOldText get separate Fix calls on the same literal.
      LoaderText.text = ArabicFixer.Fix("يرجى الانتظار أثناء التحميل…", true, false);

      GameController.Instance.LoaderOldText = ArabicFixer.Fix("يرجى الانتظار أثناء التحميل…", true, false);
      GameController.Instance.OldLoader = ArabicFixer.Fix("انتظر أثناء التحديث (مباشر ، أفلام ، مسلسل)", true, false);
      GameController.Instance.LoaderEpgTextUpdate = ArabicFixer.Fix("يرجى الانتظار تحديث EPG ...", true, false);
      GameController.Instance.LoaderEpgTextInstall = ArabicFixer.Fix("يرجى الانتظار أثناء تثبيت EPG ...", true, false);

      RefresText.text = ArabicFixer.Fix("هل تريد تحديث جميع بياناتك (مباشر ، أفلام ، مسلسلات)", true, false);
      RefreshNo.text = ArabicFixer.Fix("لا", true, false);
      RefreshYES.text = ArabicFixer.Fix("نعم فعلا", true, false);
      SortingText.text = ArabicFixer.Fix("فرز وفقا ل:", true, false);
      // The sort option literals end with two spaces rather than starting with them.
      Default.text = ArabicFixer.Fix("تخلف بالدفع  ", true, false);
      TopAdded.text = ArabicFixer.Fix("وأضاف أعلى  ", true, false);
      ENo.text = ArabicFixer.Fix("لا", true, false);
      EYes.text = ArabicFixer.Fix("نعم فعلا", true, false);
      ExitText.text = ArabicFixer.Fix("هل تريد الخروج؟", true, false);
      ExNo.text = ArabicFixer.Fix("لا", true, false);
      ExYes.text = ArabicFixer.Fix("نعم فعلا", true, false);
      Home.text = ArabicFixer.Fix("الصفحة الرئيسية", true, false);
      RefreshChannelsMoviesandSeries.text = ArabicFixer.Fix("تحديث القنوات والأفلام والمسلسلات", true, false);
      Sort.text = ArabicFixer.Fix("فرز", true, false);
      MenuLogout.text = ArabicFixer.Fix("الخروج", true, false);
      Home2.text = ArabicFixer.Fix("الصفحة الرئيسية", true, false);
      RefreshChannelsMoviesandSeries2.text = ArabicFixer.Fix("تحديث القنوات والأفلام والمسلسلات", true, false);
      MenuLogout2.text = ArabicFixer.Fix("الخروج", true, false);
      GameController.Instance.EpgStartTime = ArabicFixer.Fix("وقت البدء", true, false);
      GameController.Instance.EpgEndTime = ArabicFixer.Fix("وقت النهاية", true, false);
      GameController.Instance.EpgTitle = ArabicFixer.Fix("عنوان", true, false);
      GameController.Instance.EpgDesc = ArabicFixer.Fix("وصف", true, false);
      EpgNoRecordFound.text = ArabicFixer.Fix("لا توجد سجلات", true, false);
      // EpgPanelBtnInstallEpg uses the same literal as DashboardEpgText at the start of this
      // branch, passed through Fix again.
      GameController.Instance.EpgPanelBtnInstallEpg = ArabicFixer.Fix("التثبت EPG", true, false);
      GameController.Instance.EpgPanelBtnUpdateEpg = ArabicFixer.Fix("تحديث EPG", true, false);
      // Because the third Fix argument is false, "12" and "24" in the hour-format captions stay
      // Western digits.
      SelectLanguage.text = ArabicFixer.Fix("اختار اللغة", true, false);
      TimeFormat.text = ArabicFixer.Fix("تنسيق الوقت", true, false);
      Automation.text = ArabicFixer.Fix("التشغيل الآلي", true, false);
      AutoUpChMoviesSeries.text = ArabicFixer.Fix("قنوات التحديث التلقائي ، الأفلام والمسلسلات", true, false);
      AutoUpEpg.text = ArabicFixer.Fix(" EPG التحديث التلقائي", true, false);
      HourFormat.text = ArabicFixer.Fix("12 تنسيق الساعة", true, false);
      HourFormt.text = ArabicFixer.Fix("24 تنسيق الساعة", true, false);
      StreamFormat.text = ArabicFixer.Fix("شكل مجرى", true, false);
      RecentWatchHeading.text = ArabicFixer.Fix("هل ترغب في استئناف من حيث توقفت", true, false);
      RecentWatchStart.text = ArabicFixer.Fix("إبدأ من جديد", true, false);
      RecentWatchResume.text = ArabicFixer.Fix("استئناف الفيديو", true, false);
      }
      else if (LanguageSlider.value == 7) {
      // Index 7 is French. Example: with EPGDATA.bin present, the dashboard reads "MISE À JOUR
      // EPG"; without it, "INSTALLER L'EPG".
      GameController.Instance.DashboardEpgTextUpdate = "MISE À JOUR EPG";
      GameController.Instance.EpgPopupMsgUpdate = "EPG mis à jour avec succès";
      GameController.Instance.EpgPopupTextUpdate ="Voulez - vous vraiment mettre à jour les données EPG? ";
      GameController.Instance.EpgMenuTextUpdate = "Mettre à jour EPG";
      GameController.Instance.DashboardEpgText = "INSTALLER L'EPG";
      GameController.Instance.EpgPopupMsg = "EPG installé avec succès";
      GameController.Instance.EpgPopupText = "Êtes-vous sûr de vouloir installer EPG Data?";
      GameController.Instance.EpgMenuText = "Installer EPG";

      // The update popup question stored above ends with a trailing space, which reaches
      // EpgRefreshText when the file exists.
      if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
      {
      GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupTextUpdate;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuTextUpdate;

      }
      else
      {
        GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgText;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupText;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuText;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuText;

      }
      

      // French headings and status messages, stored on GameController.
      GameController.Instance.MoviesHeading = "FILMS";
      GameController.Instance.SeriesHeading = "SÉRIES";
      GameController.Instance.EpisodeHeading = "ÉPISODE";
      GameController.Instance.LoginInvalidUserPass = "Nom d'utilisateur ou mot de passe invalide! Veuillez réessayer";
      GameController.Instance.LoginAccountStatusExpired = "Le statut de votre compte a expiré!";
      GameController.Instance.LoginUserAdded = "Utilisateur ajouté avec succès";
      GameController.Instance.MovieSeriesSuccess = "Live, films et séries chargés avec succès";
      GameController.Instance.ExitFullScreen = "Appuyez sur Echap pour quitter le mode plein écran.";
      GameController.Instance.FillAllCredential = "S'il vous plaît remplir tous les pouvoirs !!";
      GameController.Instance.ItsComingSoon = "Ça arrive bientôt. Merci";
    
      Live.text = "EN DIRECT";
      Movies.text = "FILMS";
      Series.text = "SÉRIES";
      Catchup.text = "RATTRAPER";
      CatchupComingSoon.text = "ARRIVE BIENTÔT";
      Recording.text = "ENREGISTREMENTS LIVE";
      RecordingComingSoon.text = "ARRIVE BIENTÔT";
      Settings.text = "RÉGLAGES";
      SwitchUser.text = "CHANGER D'UTILISATEUR";
      MyAccount.text = "MON COMPTE";
      Logout.text = "CONNECTEZ - OUT";
      Aboutus.text = "À PROPOS DE NOUS";
      GameController.Instance.LoggedIn = "Connecté : ";
            GameController.Instance.Expiration = "Expiration : ";
      // Called after the French LoggedIn and Expiration prefixes are stored.
      GameController.Instance.UIControllerInstance.SetLoggedIn(GameController.Instance.CurrentUserData.user_info.nickName);
      GameController.Instance.UIControllerInstance.SetExpDate(GameController.Instance.CurrentUserData.user_info.exp_date);
      
      CatchupHeading.text = "RATTRAPER";
      CatchupChannelHeading.text = "RATTRAPER | EN DIRECT";
      
      LoginDetails.text = "Entrez vos informations de connexion";
      UserNamePlaceholder.text = "Entrez votre nom d'utilisateur";
      PasswordPlaceholder.text = "Tapez votre mot de passe";
      RememberMe.text = "Souviens - toi de moi";
      LoginButton.text = "S'IDENTIFIER";
      
      MagLoginDetails.text = "Entrez vos informations de connexion";
      NickNamePlaceholder.text = "Entrez n'importe quel nom";
      MagUserNamePlaceholder.text = "Entrez votre nom d'utilisateur";
      MagPasswordPlaceholder.text = "Tapez votre mot de passe";
      Linkplaceholder.text = "Server URL :Port";
      AddUserButton.text = "AJOUTER UTILISATEUR";
      ManageUser.text = "GÉRER UTILISATEUR";
      MUHeadingtext.text = "GÉRER LES UTILISATEURS";
      
      CLHeadingtext.text = "EN DIRECT";
      CLNoRecordFound.text = "AUCUN ENREGISTREMENT TROUVÉ";
      GameController.Instance.LiveTvHeading = "EN DIRECT";
      
      // Both search hints get the same French sentence mentioning the enter key.
      SearchBarPlaceholder.text = "Tapez pour la recherche et appuyez sur Entrée";
      ChLNoRecordFound.text = "AUCUN ENREGISTREMENT TROUVÉ";
      MSearchBarPlaceholder.text = "Tapez pour la recherche et appuyez sur Entrée";
      MNoRecordFound.text = "AUCUN ENREGISTREMENT TROUVÉ";
      
      MiHeadingtext.text = "INFOS SUR LE FILM";
      Directedby.text = "Réalisé par :";
      Duration.text = "Durée: ";
      ReleaseDate.text = "Date de sortie: ";
      Genere.text = "Genre";
      StarCast.text = "Star Cast";
      WatchTrailer.text = "Regarde la bande - annonce";
      AddToFav.text = "Ajouter aux favoris";
      RemoveToFav.text = "Supprimer du favori";

      SHeadingtext.text = "SÉRIE INFO";
      SDirectedby.text = "Réalisé par :";
      SDuration.text = "Durée: ";
      SReleaseDate.text = "Date de sortie:";
      SGenere.text = "Genre";
      SStarCast.text = "Star Cast"; 
      Seasons.text = "série Seasons";
      SAddToFav.text = "Ajouter aux favoris";
      SRemoveToFav.text = "Supprimer du favori";
      
      Headingtext.text = "INFORMATIONS DE COMPTE";
      IbluserName.text = "Nom d'utilisateur :";
      IblAccountStatus.text = "Statut du compte :";
      IblExpiryDate.text = "Date d'expiration :";
      IsTrial.text = "Est procès :";
      IblActiveConnection.text = "Connexion active:";
      IblCreatedAt.text = "Créé à :";
      IblMaxConnection.text = "Max connexion:";
      IblLogoutText.text = "CONNECTEZ - OUT";

      LiveTvBack.text = "RETOUR";
      LiveTvNow.text = "à présent:";
      LiveTvNext.text = "prochain:";
      LiveTvNowInfo.text = "Aucune information de programme trouvée";
      LiveTvNextInfo.text = "Aucune information de programme trouvée";
      LiveTvError.text = "Désolé, cette vidéo ne peut être lue. Veuillez réessayer ou choisir une autre vidéo.";
      MovieBack.text = "RETOUR";
      MovTvError.text = "Désolé, cette vidéo ne peut être lue. Veuillez réessayer ou choisir une autre vidéo.";
      
      // "Non" and "Oui" fill the answer buttons of all five dialogs in this branch.
      LogOut.text = "Voulez - vous vous déconnecter!";
      No.text = "Non";
      Yes.text = "Oui";
      
      DeleteUser.text = "Voulez-vous supprimer!";
      DNo.text = "Non";
      DYes.text = "Oui";
      
      // LoaderText and LoaderOldText receive the same French loading sentence.
      LoaderText.text = "Veuillez patienter pendant le chargement…";

      GameController.Instance.LoaderOldText = "Veuillez patienter pendant le chargement…";
      GameController.Instance.OldLoader =  "Attendez pendant la mise à jour (Télévision en direct, Films, Série)";
      GameController.Instance.LoaderEpgTextUpdate = "Veuillez patienter pendant la mise à jour de EPG...";
      GameController.Instance.LoaderEpgTextInstall = "Veuillez patienter pendant l'installation de EPG...";
      
      RefresText.text = "Voulez - vous actualiser toutes vos données(Live, Films et séries)";
      RefreshNo.text = "Non";
      RefreshYES.text = "Oui";
      
      SortingText.text = "Trier selon:";
      Default.text = "  Défaut";
      TopAdded.text = "  Top ajouté";
      
      ENo.text = "Non";
      EYes.text = "Oui";
      
      ExitText.text = "Voulez - vous sortir ? ";
      ExNo.text = "Non";
      ExYes.text = "Oui";
      
      // Both menu variants get the same logout text that the Logout tile and account screen use in
      // this branch.
      Home.text = "Accueil";
      RefreshChannelsMoviesandSeries.text = "Actualiser les chaînes, les films et les séries";
      Sort.text = "Trier";
      MenuLogout.text = "CONNECTEZ - OUT";
      
      Home2.text = "Accueil";
      RefreshChannelsMoviesandSeries2.text = "Actualiser les chaînes, les films et les séries";
      MenuLogout2.text = "CONNECTEZ - OUT";
      
      GameController.Instance.EpgStartTime = "HEURE DE DÉBUT";
      GameController.Instance.EpgEndTime = "HEURE DE FIN";
      GameController.Instance.EpgTitle = "TITRE";
      GameController.Instance.EpgDesc = "LA DESCRIPTION";
      EpgNoRecordFound.text = "Aucun enregistrement trouvé";
      GameController.Instance.EpgPanelBtnInstallEpg = "Installer EPG";
      GameController.Instance.EpgPanelBtnUpdateEpg = "Mettre à jour EPG";
      

      // French settings, recent-watch and parental captions close this branch.
      SelectLanguage.text = "Choisir la langue";
      TimeFormat.text = "Format de l'heure";
      Automation.text = "Automatisation";
      AutoUpChMoviesSeries.text = "Mise à jour automatique des chaînes, des films et des séries";
      AutoUpEpg.text = "Mise à jour automatique de l'EPG";
      HourFormat.text = "12 Format de l'heure";
      HourFormt.text = "24 Format de l'heure";
      StreamFormat.text = "Format de flux";
      RecentWatchHeading.text = "Souhaitez-vous reprendre d'où vous vous êtes arrêté?";
      RecentWatchStart.text = "RECOMMENCER";
      RecentWatchResume.text = "Reprendre la vidéo";
      ParentalControl.text = "Contrôle parental";
      ParentalControlSetPin.text = "Régler le contrôle parental";
      ParentalControlUpdatePin.text = "Broche de mise à jour";
      ParentalControlSetPass.text = "Régler le contrôle parental";
      ParentalControlPass.text = "Mot de passe parental";
      ParentalControlUpdatePass.text = "Broche de mise à jour";
     }
     else if (LanguageSlider.value == 8) {
      // Index 8 is German. Example: with EPGDATA.bin present, the dashboard reads "AKTUALISIEREN
      // EPG" and the menus "EPG aktualisieren"; without it, "EPG INSTALLIEREN" and "Installieren
      // Sie EPG".
      GameController.Instance.DashboardEpgTextUpdate = "AKTUALISIEREN EPG";
      GameController.Instance.EpgPopupMsgUpdate = "EPG wurde erfolgreich aktualisiert";
      GameController.Instance.EpgPopupTextUpdate = "Möchten Sie die EPG-Daten wirklich aktualisieren?";
      GameController.Instance.EpgMenuTextUpdate = "EPG aktualisieren";
      GameController.Instance.DashboardEpgText = "EPG INSTALLIEREN";
      GameController.Instance.EpgPopupMsg = "EPG erfolgreich installiert";
      GameController.Instance.EpgPopupText = "Möchten Sie EPG-Daten wirklich installieren?";
      GameController.Instance.EpgMenuText = "Installieren Sie EPG";

      // The same existence check selects between the German update and install strings stored just
      // above.
      if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
      {
      GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupTextUpdate;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuTextUpdate;

      }
      else
      {
GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgText;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupText;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuText;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuText;

      }
      


      // German headings; SeriesHeading and the Series tile both get "SERIE".
      GameController.Instance.MoviesHeading = "FILME";
      GameController.Instance.SeriesHeading = "SERIE";
      GameController.Instance.EpisodeHeading = "FOLGE";
      GameController.Instance.LoginInvalidUserPass = "Ungültiger Benutzername oder Passwort ! Bitte versuche es erneut";
      GameController.Instance.LoginAccountStatusExpired = "Ihr Kontostatus ist abgelaufen!";
      GameController.Instance.LoginUserAdded = "Benutzer wurde erfolgreich hinzugefügt";
      GameController.Instance.MovieSeriesSuccess = "Live, Filme und Serien wurden erfolgreich geladen";
      GameController.Instance.ExitFullScreen = "Drücken Sie die Esc-Taste, um den Vollbildmodus zu verlassen";
      GameController.Instance.FillAllCredential = "Bitte füllen Sie alle Anmeldeinformationen aus !!";
      GameController.Instance.ItsComingSoon = "Es kommt bald. Vielen Dank";
    
      Live.text = "LIVE FERNSEHEN";
      Movies.text = "FILME";
      Series.text = "SERIE";
      Catchup.text = "AUFHOLEN";
      CatchupComingSoon.text = "KOMMEN BALD";
      Recording.text = "LIVE AUFNAHMEN";
      RecordingComingSoon.text = "KOMMEN BALD";
      Settings.text = "DIE EINSTELLUNGEN";
      SwitchUser.text = "SCHALTER NUTZER";
      MyAccount.text = "MEIN KONTO";
      Logout.text = "AUSLOGGEN";
      Aboutus.text = "ÜBER UNS";
      GameController.Instance.LoggedIn = "Eingeloggt : ";
            GameController.Instance.Expiration = "Ablauf : ";
      // Called after the German LoggedIn and Expiration prefixes are stored.
      GameController.Instance.UIControllerInstance.SetLoggedIn(GameController.Instance.CurrentUserData.user_info.nickName);
      GameController.Instance.UIControllerInstance.SetExpDate(GameController.Instance.CurrentUserData.user_info.exp_date);
      
      CatchupHeading.text = "AUFHOLEN";
      CatchupChannelHeading.text = "AUFHOLEN | LIVE FERNSEHEN";
      
      LoginDetails.text = "Geben Sie Ihre Anmeldedaten ein";
      UserNamePlaceholder.text = "Geben Sie Ihren Benutzernamen ein";
      PasswordPlaceholder.text = "Geben Sie Ihr Passwort ein";
      RememberMe.text = "Erinnere dich an mich";
      LoginButton.text = "ANMELDUNG";
      
      MagLoginDetails.text = "Geben Sie Ihre Anmeldedaten ein";
      NickNamePlaceholder.text = "Geben Sie einen beliebigen Namen ein";
      MagUserNamePlaceholder.text = "Geben Sie Ihren Benutzernamen ein";
      MagPasswordPlaceholder.text = "Geben Sie Ihr Passwort ein";
      Linkplaceholder.text = "Server-URL: Port";
      AddUserButton.text = "NUTZER HINZUFÜGEN";
      ManageUser.text = "BENUTZER VERWALTEN";
      MUHeadingtext.text = "BENUTZER VERWALTEN";
      
      CLHeadingtext.text = "LIVE FERNSEHEN";
      CLNoRecordFound.text = "KEIN EINTRAG GEFUNDEN ";
      GameController.Instance.LiveTvHeading = "LIVE FERNSEHEN";
      
      // Both search hints share one German sentence, while CLNoRecordFound's literal carries a
      // trailing space that the other two empty-list captions lack.
      SearchBarPlaceholder.text = "Geben Sie für die Suche ein und drücken Sie die Eingabetaste";
      ChLNoRecordFound.text = "KEIN EINTRAG GEFUNDEN";
      MSearchBarPlaceholder.text = "Geben Sie für die Suche ein und drücken Sie die Eingabetaste";
      MNoRecordFound.text = "KEIN EINTRAG GEFUNDEN";
      
      MiHeadingtext.text = "FILM-INFO";
      Directedby.text = "Unter der Regie von :";
      Duration.text = "Dauer:";
      ReleaseDate.text = "Veröffentlichungsdatum :";
      Genere.text = "Genre:";
      StarCast.text = "Prominente Besetzung :";
      WatchTrailer.text = "Trailer ansehen";
      AddToFav.text = "Zu den Favoriten hinzufügen";
      RemoveToFav.text = "Zu Favoriten entfernen";
      
      SHeadingtext.text = "SERIE INFO";
      SDirectedby.text = "Unter der Regie von :";
      SDuration.text = "Dauer:";
      SReleaseDate.text = "Veröffentlichungsdatum :";
      SGenere.text = "Genre:";
      SStarCast.text = "Prominente Besetzung :";
      Seasons.text = "Jahreszeiten";
      SAddToFav.text = "Zu den Favoriten hinzufügen";
      SRemoveToFav.text = "Zu Favoriten entfernen";

      Headingtext.text = "KONTOINFORMATION";
      IbluserName.text = "Nutzername :";
      IblAccountStatus.text = "Kontostatus :";
      IblExpiryDate.text = "Verfallsdatum :";
      IsTrial.text = "Is VERSUCH :";
      IblActiveConnection.text = "Aktive Verbindung :";
      IblCreatedAt.text = "Erstellt BEIM :";
      IblMaxConnection.text = "maximal Verbindung :";
      IblLogoutText.text = "AUSLOGGEN";

      LiveTvBack.text = "ZURÜCK";
      LiveTvNow.text = "Jetzt:";
      LiveTvNext.text = "Neben:";
      LiveTvNowInfo.text = "Keine Programminfo gefunden";
      LiveTvNextInfo.text = "Keine Programminfo gefunden";
      LiveTvError.text = "Es tut uns Leid! Dieses Video kann nicht abgespielt werden. Bitte versuchen Sie es erneut oder wählen Sie ein anderes Video aus.";
      MovieBack.text = "ZURÜCK";
      MovTvError.text = "Es tut uns Leid! Dieses Video kann nicht abgespielt werden. Bitte versuchen Sie es erneut oder wählen Sie ein anderes Video aus.";
      
      // "NEIN" and "Ja" fill the answer buttons of all five dialogs in this branch.
      LogOut.text = "Möchten Sie sich abmelden !";
      No.text = "NEIN";
      Yes.text = "Ja";
      
      DeleteUser.text = "Möchten Sie löschen?";
      DNo.text = "NEIN";
      DYes.text = "Ja";
      
      // LoaderText and LoaderOldText receive the same German loading sentence.
      LoaderText.text = "Bitte warten Sie während des Ladevorgangs.";

      GameController.Instance.LoaderOldText = "Bitte warten Sie während des Ladevorgangs.";
      GameController.Instance.OldLoader =  "Warten Sie während der Aktualisierung (Live-TV, Filme, Serien).";
      GameController.Instance.LoaderEpgTextUpdate = "Bitte warten Sie, während Sie den EPG aktualisieren...";
      GameController.Instance.LoaderEpgTextInstall = "Please wait while you install EPG...";
      
      RefresText.text = "Möchten Sie alle Daten aktualisieren (Live, Filme und Serien)";
      RefreshNo.text = "NEIN";
      RefreshYES.text = "Ja";
      
      SortingText.text = "Sortieren nach:";
      Default.text = "  Standard";
      TopAdded.text = "  Top hinzugefügt";
      
      ENo.text = "NEIN";
      EYes.text = "Ja";
      
      ExitText.text = "Möchten Sie Ausfahrt?";
      ExNo.text = "NEIN";
      ExYes.text = "Ja";
      
      // German menu captions written to both menu variants.
      Home.text = "Zuhause";
      RefreshChannelsMoviesandSeries.text = "aktualisieren Kanäle, Filme und Serien";
      Sort.text = "Sortieren";
      MenuLogout.text = "Ausloggen";
      
      Home2.text = "Zuhause";
      RefreshChannelsMoviesandSeries2.text = "aktualisieren Kanäle, Filme und Serien";
      MenuLogout2.text = "Ausloggen";
      
      // German EPG column headers and panel button strings.
      GameController.Instance.EpgStartTime = "STARTZEIT";
      GameController.Instance.EpgEndTime = "ENDZEIT";
      GameController.Instance.EpgTitle = "TITEL";
      GameController.Instance.EpgDesc = "BESCHREIBUNG";
      EpgNoRecordFound.text = "Keine Aufzeichnungen gefunden";
      GameController.Instance.EpgPanelBtnInstallEpg = "Installieren EPG";
      GameController.Instance.EpgPanelBtnUpdateEpg = "Aktualisieren EPG";
      
      // German settings, recent-watch and parental captions close this branch.
      SelectLanguage.text = "Sprache auswählen";
      TimeFormat.text = "Zeitformat";
      Automation.text = "Automatisierung";
      AutoUpChMoviesSeries.text = "Kanäle, Filme und Serien automatisch aktualisieren";
      AutoUpEpg.text = "Automatisches Update des EPG";
      HourFormat.text = "12 Stundenformat";
      HourFormt.text = "24 Stundenformat";
      StreamFormat.text = "Strom Format";
      RecentWatchHeading.text = "Möchten Sie dort weitermachen, wo Sie aufgehört haben?";
      RecentWatchStart.text = "NOCHMAL BEGINNEN";
      RecentWatchResume.text = "FORTSETZEN";
      ParentalControl.text = "Elterliche Kontrolle";
      ParentalControlSetPin.text = "einstellen Elterliche Kontrolle";
      ParentalControlUpdatePin.text = "Pin aktualisieren";
      ParentalControlSetPass.text = "einstellen Elterliche Kontrolle";
      ParentalControlPass.text = "Passwort für Eltern";
      ParentalControlUpdatePass.text = "Pin aktualisieren";
      
     }
     else if (LanguageSlider.value == 9) {
      // Index 9 is Italian. Example: with EPGDATA.bin present, the dashboard reads "AGGIORNAMENTO
      // EPG"; without it, "INSTALLAZIONE EPG".
      GameController.Instance.DashboardEpgTextUpdate = "AGGIORNAMENTO EPG";
      GameController.Instance.EpgPopupMsgUpdate = "EPG aggiornata correttamente";
      GameController.Instance.EpgPopupTextUpdate = "Sei sicuro di voler aggiornare i dati EPG?";
      GameController.Instance.EpgMenuTextUpdate = "Aggiorna EPG";
      GameController.Instance.DashboardEpgText = "INSTALLAZIONE EPG";
      GameController.Instance.EpgPopupMsg = "EPG installata con successo";
      GameController.Instance.EpgPopupText = "Sei sicuro di voler installare i dati EPG?";
      GameController.Instance.EpgMenuText = "Installa EPG";

      // The existence check picks between "Aggiorna EPG" and "Installa EPG" for both menu entries.
      if (File.Exists(Application.persistentDataPath + "/EPGDATA.bin"))
      {
      GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupTextUpdate;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuTextUpdate;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuTextUpdate;

      }
      else
      {
      GameController.Instance.UIControllerInstance.EpgRefreshTextDashbord.text = GameController.Instance.DashboardEpgText;
      GameController.Instance.UIControllerInstance.EpgRefreshText.text = GameController.Instance.EpgPopupText;
      GameController.Instance.UIControllerInstance.MenuEpgRefreshTextWithoutSort.text = GameController.Instance.EpgMenuText;
      GameController.Instance.UIControllerInstance.EpgRefreshTextWithSort.text = GameController.Instance.EpgMenuText;
      }

      
      // Italian headings; MoviesHeading and the Movies tile both get "FILM".
      GameController.Instance.MoviesHeading = "FILM";
      GameController.Instance.SeriesHeading = "SERIE";
      GameController.Instance.EpisodeHeading = "EPISODIO";
      GameController.Instance.LoginInvalidUserPass = "Nome utente o password errati ! per favore riprova";
      GameController.Instance.LoginAccountStatusExpired = "Lo stato del tuo account è scaduto!";
      GameController.Instance.LoginUserAdded = "Utente aggiunto correttamente";
      GameController.Instance.MovieSeriesSuccess = "Live, Movies e Series caricati con successo";
      GameController.Instance.ExitFullScreen = "Premi Esc per uscire dalla modalità a schermo intero";
      GameController.Instance.FillAllCredential = "Si prega di compilare tutte le credenziali !!";
      GameController.Instance.ItsComingSoon = "Arriverà presto. Grazie";
    
      Live.text = "DIRETTA TV";
      Movies.text = "FILM";
      Series.text = "SERIE";
      Catchup.text = "RAGGIUNGERE";
      CatchupComingSoon.text = "PROSSIMAMENTE";
      Recording.text = "REGISTRAZIONE IN DIRETTA";
      RecordingComingSoon.text = "PROSSIMAMENTE";
      Settings.text = "IMPOSTAZIONI";
      SwitchUser.text = "CAMBIA UTENTE";
      MyAccount.text = "IL MIO ACCOUNT";
      Logout.text = "DISCONNETTERSI";
      Aboutus.text = "RIGUARDO A NOI";
      GameController.Instance.LoggedIn = "Connesso : ";
            GameController.Instance.Expiration = "la espirazione : ";
      // Called after the Italian LoggedIn and Expiration prefixes are stored.
      GameController.Instance.UIControllerInstance.SetLoggedIn(GameController.Instance.CurrentUserData.user_info.nickName);
      GameController.Instance.UIControllerInstance.SetExpDate(GameController.Instance.CurrentUserData.user_info.exp_date);
      
      CatchupHeading.text = "RAGGIUNGERE";
      CatchupChannelHeading.text = "RAGGIUNGERE | DIRETTA TV";
      
      LoginDetails.text = "Inserisci i tuoi dati di accesso";
      UserNamePlaceholder.text = "Inserisci il tuo nome utente";
      PasswordPlaceholder.text = "Inserisci la tua password";
      RememberMe.text = "Ricordati di me";
      LoginButton.text = "ACCESSO";
      
      MagLoginDetails.text = "Inserisci i tuoi dati di accesso";
      NickNamePlaceholder.text = "Inserisci un nome";
      MagUserNamePlaceholder.text = "Inserisci il tuo nome utente";
      MagPasswordPlaceholder.text = "Inserisci la tua password";
      Linkplaceholder.text = "URL del server: porta";
      AddUserButton.text = "AGGIUNGI UTENTE";
      ManageUser.text = "GESTISCI UTENTE";
      MUHeadingtext.text = "GESTISCI UTENTE";
      
      CLHeadingtext.text = "DIRETTA TV";
      // The three empty-list captions share one Italian phrase, each assigned separately.
      CLNoRecordFound.text = "NO DISCO TROVATO";
      GameController.Instance.LiveTvHeading = "DIRETTA TV";
      
      SearchBarPlaceholder.text = "Digita per la ricerca e premi invio";
      ChLNoRecordFound.text = "NO DISCO TROVATO";
      MSearchBarPlaceholder.text = "Digita per la ricerca e premi invio";
      MNoRecordFound.text = "NO DISCO TROVATO";
      
      MiHeadingtext.text = "FILM INFORMAZIONE";
      Directedby.text = "Diretto da :";
      Duration.text = "Durata :";
      ReleaseDate.text = "Data di rilascio :";
      Genere.text = "Genere :";
      StarCast.text = "STAR CAST :";
      WatchTrailer.text = "Guarda il trailer";
      AddToFav.text = "Aggiungi ai preferiti";
      RemoveToFav.text = "Rimuovi dai preferiti";
      
      SHeadingtext.text = "SERIE INFORMAZIONE ";
      SDirectedby.text = "Diretto da :";
      SDuration.text = "Durata :";
      SReleaseDate.text = "Data di rilascio :";
      SGenere.text = "Genere :";
      SStarCast.text = "Star Cast :";
      Seasons.text = "Le stagioni";
      SAddToFav.text = "Aggiungi ai preferiti";
      SRemoveToFav.text = "Rimuovi dai preferiti";

      Headingtext.text = "INFORMAZIONI SULL'ACCOUNT";
      IbluserName.text = "Nome utente :";
      IblAccountStatus.text = "stato dell'account :";
      IblExpiryDate.text = "Data di scadenza :";
      IsTrial.text = "È PROVA :";
      IblActiveConnection.text = "Connessione attiva :";
      IblCreatedAt.text = "Creato a :";
      IblMaxConnection.text = "Connessione massima :";
      IblLogoutText.text = "DISCONNETTERSI";

      LiveTvBack.text = "INDIETRO";
      LiveTvNow.text = "Ora:";
      LiveTvNext.text = "Dopo:";
      LiveTvNowInfo.text = "Nessuna informazione sul programma trovata";
      LiveTvNextInfo.text = "Nessuna informazione sul programma trovata";
      LiveTvError.text = "Spiacente questo video non può essere riprodotto. Si prega di riprovare o scegliere un altro video";
      MovieBack.text = "INDIETRO";
      MovTvError.text = "Spiacente questo video non può essere riprodotto. Si prega di riprovare o scegliere un altro video";
      
      // "NO" and "SÌ" fill the answer buttons of all five dialogs in this branch.
      LogOut.text = "Vuoi disconnettersi!";
      No.text = "NO";
      Yes.text = "SÌ";
      
      DeleteUser.text = "Vuoi eliminare!";
      DNo.text = "NO";
      DYes.text = "SÌ";
      
      // LoaderText and LoaderOldText receive the same Italian loading sentence.
      LoaderText.text = "Si prega di attendere, durante il caricamento ...";

      GameController.Instance.LoaderOldText = "Si prega di attendere, durante il caricamento ...";
      GameController.Instance.OldLoader =  "Attendi durante l'aggiornamento (Live TV, Film, Serie)";
      GameController.Instance.LoaderEpgTextUpdate = "Si prega di attendere durante l'aggiornamento di EPG ...";
      GameController.Instance.LoaderEpgTextInstall = "Si prega di attendere durante l'installazione di EPG ...";
      
      RefresText.text = "Vuoi aggiornare tutti i tuoi dati (live, film e serie)";
      RefreshNo.text = "NO";
      RefreshYES.text = "SÌ";
      
      SortingText.text = "Ordinare SECONDO A :";
      Default.text = "  Predefinito";
      TopAdded.text = "  Aggiunto in alto";
      
      ENo.text = "NO";
      EYes.text = "SÌ";
      
      ExitText.text = "Vuoi uscire ?";
      ExNo.text = "NO";
      ExYes.text = "SÌ";
      
      // Italian menu captions written to both menu variants.
      Home.text = "Casa";
      RefreshChannelsMoviesandSeries.text = "Aggiorna canali, film e serie";
      Sort.text = "Ordinare";
      MenuLogout.text = "Disconnettersi";
      
      Home2.text = "Casa";
      RefreshChannelsMoviesandSeries2.text = "Aggiorna canali, film e serie";
      MenuLogout2.text = "Disconnettersi";
      
      // Italian EPG column headers and panel button strings.
      GameController.Instance.EpgStartTime = "ORARIO DI INIZIO";
      GameController.Instance.EpgEndTime = "FINE DEL TEMPO";
      GameController.Instance.EpgTitle = "TITOLO";
      GameController.Instance.EpgDesc = "DESCRIZIONE";
      EpgNoRecordFound.text = "Nessun record trovato";
      GameController.Instance.EpgPanelBtnInstallEpg = "Installare EPG";
      GameController.Instance.EpgPanelBtnUpdateEpg = "Aggiornare EPG";
      
      // Italian settings, recent-watch and parental captions close the last branch.
      SelectLanguage.text = "Seleziona la lingua";
      TimeFormat.text = "Formato orario";
      Automation.text = "Automazione";
      AutoUpChMoviesSeries.text = "Canali, film e serie di aggiornamento automatico";
      AutoUpEpg.text = "Auto - aggiornamento EPG";
      HourFormat.text = "12 Formato dell'ora";
      HourFormt.text = "24 Formato dell'ora";
      StreamFormat.text = "ruscello Formato";
      RecentWatchHeading.text = "Vuoi riprendere da dove ti sei fermato?";
      RecentWatchStart.text = "RICOMINCIA";
      RecentWatchResume.text = "RIPRENDI";
      ParentalControl.text = "Controllo dei genitori";
      ParentalControlSetPin.text = "Impostato Controllo dei genitori";
      ParentalControlUpdatePin.text = "Pin di aggiornamento";
      ParentalControlSetPass.text = "Impostato Controllo dei genitori";
      ParentalControlPass.text = "Password dei genitori";
      ParentalControlUpdatePass.text = "Pin di aggiornamento";
      }
     

     

    // Runs after whichever branch executed, or directly if none matched, storing the raw dropdown
    // index under "PlayerLanguage". Any code that reads this key gets a number rather than a
    // language name, so reordering the dropdown options changes which language a saved number
    // means. SetInt updates Unity's preference store, which Unity writes to disk on a normal quit
    // or when PlayerPrefs.Save is called; this method doesn't call Save.
    PlayerPrefs.SetInt("PlayerLanguage", LanguageSlider.value);
      
  }
}
