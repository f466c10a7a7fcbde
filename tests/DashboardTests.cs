/*
 * Checks the logged-in dashboard and what hangs off it: clock and date, account info, about links,
 * the menu, language and settings toggles, stream format, the parental PIN, refresh, sorting and
 * the login screen's own controls. Most tests start from UserRun.LoggedIn and drive the app with
 * commands. Some reach into the scene through Scene to compare sprites, content types and anchors
 * directly. Settings are checked for persistence by restarting a UserRun over the first run's Data
 * folder.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DashboardTests
{
    /// <summary>
    /// Returns the output of print for one element, trimmed so that Equal can compare it exactly.
    /// </summary>
    static string Printed(UserRun user, string element)
    {
        return user.Run("print " + element).Trim();
    }

    /// <summary>
    /// Checks each neighbouring pair by first occurrence. For Sports, News, Adults it asserts
    /// Sports before News and News before Adults, and on failure it prints the pair and the whole
    /// output.
    /// </summary>
    static void AssertInOrder(string shown, params string[] texts)
    {
        for (int i = 1; i < texts.Length; i++)
            Assert.True(shown.IndexOf(texts[i - 1]) < shown.IndexOf(texts[i]), texts[i - 1] + " before " + texts[i] + "\n" + shown);
    }

    /// <summary>
    /// Opens the live categories, then News, then World News, waiting after each step for a text
    /// the next step needs, and returns the output up to the live player's line.
    /// </summary>
    static string PlayWorldNews(UserRun user)
    {
        user.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        user.Until("News | 3");
        user.Run("click News");
        user.Until("City Report");
        user.Run("click World News");
        return user.Until("player UMP_Live");
    }

    [Fact]
    public void DashboardShowsTheClockAndDate()
    {
        var user = UserRun.LoggedIn();
        // In 12-hour mode the time is two-digit hours and minutes followed by one word without
        // spaces, and the date uses the MMMM dd,yyyy form of the local clock.
        Assert.Matches(@"^\d\d:\d\d \S+$", Printed(user, "Dasboard_TimeTxt"));
        Assert.Equal(DateTime.Now.ToString("MMMM dd,yyyy"), Printed(user, "Dasboard_DateTxt"));
    }

    [Fact]
    public void TimeFormat24IsShownAndKept()
    {
        var user = UserRun.LoggedIn();
        user.Run("set ToggleTimeFormat24 on");
        Assert.Matches(@"^\d\d:\d\d$", Printed(user, "Dasboard_TimeTxt"));
        // Choosing 24-hour turns the 12-hour toggle off.
        Assert.Equal("off (hidden)", Printed(user, "ToggleTimeFormat12"));

        var restarted = new UserRun(true, user.Data);
        Assert.Equal("on (hidden)", Printed(restarted, "ToggleTimeFormat24"));
        // The restarted run shows no dashboard, so the printed elements carry (hidden), yet the
        // 24-hour choice and format are still in place.
        Assert.Matches(@"^\d\d:\d\d \(hidden\)$", Printed(restarted, "Dasboard_TimeTxt"));
    }

    [Fact]
    public void AccountInfoShowsTheAccountAndGoesBack()
    {
        var user = UserRun.LoggedIn();
        // The expected values are those of the demo account, and the dates use the same MMMM
        // dd,yyyy form as the dashboard.
        Assert.Contains("panels: UserInfoPanel", user.Run("call ScreenHandler.UserInfo", "show"));
        Assert.Equal("demo", Printed(user, "Username"));
        Assert.Equal("Active", Printed(user, "AccountStatus"));
        Assert.Equal("December 31,2035", Printed(user, "ExpiryDate"));
        Assert.Equal("NO", Printed(user, "ScreenHandler.IsTrial"));
        Assert.Equal("0", Printed(user, "ActiveConnection"));
        Assert.Equal("2", Printed(user, "MaxConnection"));
        Assert.Equal("January 15,2024", Printed(user, "CreatedAt"));

        Assert.Contains("panels: DashBoardPanel", user.Run("call ScreenHandler.BacktoDashboardFromUserInfo", "show"));
    }

    [Fact]
    public void AboutUsOpensItsLinks()
    {
        var user = UserRun.LoggedIn();
        Assert.Contains("panels: AboutUsPanel", user.Run("call ScreenHandler.OpenAboutUs", "show"));
        // Each link shows up as an OpenURL line naming its address.
        Assert.Contains("OpenURL: http://vendor.example/", user.Run("call ScreenHandler.OpenWebsiteLink"));
        Assert.Contains("OpenURL: mailto:help@vendor.example", user.Run("call ScreenHandler.OpenEmailLink"));

        Assert.Contains("panels: DashBoardPanel", user.Run("call ScreenHandler.BaxkToDashboardFromAboutUs", "show"));
    }

    [Fact]
    public void EscapeAsksToExitNoClosesAndYesEnds()
    {
        // Everything happens in one program run. Escape on the client login opens the exit popup,
        // NO closes it, and a second Escape followed by YES ends the program. Carriage returns are
        // removed so the \n patterns match on any platform.
        string shown = UserRun.RunProgram("key Escape", "show", "click NO", "show", "key Escape", "click YES").Replace("\r", "");
        Assert.Contains("panels: ClientLoginPanel, ExitPopup\n", shown);
        Assert.Contains("> click NO\n> show\npanels: ClientLoginPanel\n", shown);
    }

    [Fact]
    public void EscapeLeavesFullScreenBeforeAskingToExit()
    {
        var user = UserRun.LoggedIn();
        PlayWorldNews(user);
        Assert.Contains("Press Esc to exit fullscreen", user.Run("call GameController.ToggleFullScreen Live"));
        var rawImage = (RectTransform)Scene.Find("umpRawImage_Live").transform;
        // Full screen stretches the live image's right anchor to 1, the whole width of its parent.
        Assert.Equal(1f, rawImage.anchorMax.x);

        // The first Escape only restores the windowed anchor of 0.727 and opens no popup; the next
        // Escape asks to exit.
        user.Run("key Escape");
        Assert.Equal(0.727f, rawImage.anchorMax.x);
        Assert.DoesNotContain("ExitPopup", user.Run("show"));
        Assert.Contains("ExitPopup", user.Run("key Escape", "show"));
    }

    [Fact]
    public void ComingSoonShowsItsToast()
    {
        var user = UserRun.LoggedIn();
        user.Run("call GameController.ComingSoon");
        user.Until("toast: It's coming soon. Thanks");
    }

    [Fact]
    public void MenuOpensHomeRefreshSortAndLogout()
    {
        var user = UserRun.LoggedIn();
        user.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        user.Until("News | 3");
        Assert.Contains("MenuPanel", user.Run("call ScreenHandler.ShowHideMenu", "show"));

        // Each dropdown value opens its own popup or panel. Value 1 opens the refresh prompt, and
        // 2 opens sorting, where the top-added choice is hidden. Value 3 opens the logout prompt,
        // and 0 returns to the dashboard and closes the category list.
        Assert.Contains("RefreshLiveMoviesSeries", user.Run("set menuDropDown 1", "show"));
        Assert.Contains("SortingPanel", user.Run("set menuDropDown 2", "show"));
        Assert.EndsWith("(hidden)", Printed(user, "SortTopAdded"));
        Assert.Contains("LogoutPopupPanel", user.Run("set menuDropDown 3", "show"));
        user.Run("set menuDropDown 0");
        string shown = user.Run("show");
        Assert.Contains("panels: DashBoardPanel", shown);
        Assert.DoesNotContain("CategoryList", shown);

        // ShowHideMenu toggles, so a second call closes the menu.
        Assert.DoesNotContain("MenuPanel", user.Run("call ScreenHandler.ShowHideMenu", "show"));
    }

    /// <summary>
    /// The language values are slider positions. Each row gives the expected live title, logged-in
    /// line and coming-soon toast for that position.
    /// </summary>
    [Theory]
    [InlineData(6, "ﺮﺷﺎﺒﻣ ﻥﻮﻳﺰﻔﻠﺗ", "ﻝﻮﺧﺪﻟﺍ ﻞﻴﺠﺴﺗ ﻢﺗ : Developer", "ﺮﻜﺷ .ﺎﺒﻳﺮﻗ")]
    [InlineData(8, "LIVE FERNSEHEN", "Eingeloggt : Developer", "Es kommt bald. Vielen Dank")]
    public void LanguageChangesTheTexts(int language, string live, string loggedIn, string toast)
    {
        var user = UserRun.LoggedIn();
        user.Run("set LanguageSlider " + language);
        Assert.Equal(live, Printed(user, "Language.Live"));
        Assert.Equal(loggedIn, Printed(user, "Dasboard_LoggedInNicKNameTxt"));
        user.Run("call GameController.ComingSoon");
        user.Until("toast: " + toast);
    }

    [Fact]
    public void AutoUpdateTogglesAreKept()
    {
        var user = UserRun.LoggedIn();
        user.Run("set AutoUpdateToggleChannel off", "set AutoUpdateToggleEpg off");

        var restarted = new UserRun(true, user.Data);
        Assert.Equal("off (hidden)", Printed(restarted, "AutoUpdateToggleChannel"));
        Assert.Equal("off (hidden)", Printed(restarted, "AutoUpdateToggleEpg"));
    }

    /// <summary>
    /// The trailing space ends each expected address. Without it, /demo/demo123/101 would also be
    /// found inside /live/demo/demo123/101.ts.
    /// </summary>
    [Theory]
    [InlineData("StreamFormatToggle1", "/demo/demo123/101 ")]
    [InlineData("StreamFormatToggle2", "/live/demo/demo123/101.ts ")]
    [InlineData("StreamFormatToggle3", "/live/demo/demo123/101.m3u8 ")]
    public void StreamFormatSetsThePlayedAddress(string toggle, string address)
    {
        var user = UserRun.LoggedIn();
        Assert.Contains("LanuagePanel", user.Run("click SETTINGS", "show"));
        // StreamFormatToggle2 is set first so that every row starts from the same format before
        // the toggle under test is set.
        user.Run("set StreamFormatToggle2 on", "set " + toggle + " on", "call GameController.OnCloseSettings");

        Assert.Contains("http://127.0.0.1:" + UserRun.Server.Port + address, PlayWorldNews(user));
    }

    [Fact]
    public void ParentalPinIsSetThenUpdated()
    {
        var user = UserRun.LoggedIn();
        // The PIN is set to 1234 and then updated to 5555, and the adult category must then ask
        // for the new one and accept it.
        user.Run("type inputPatentalPass 1234", "type inputPatentalConfirmPass 1234", "call UIController.SetParentalControl");
        user.Until("toast: Pin Set Successfully");
        Assert.DoesNotContain("ParentalControlPanel", user.Run("show"));

        Assert.Contains("ParentalControlUpdatePinPanel", user.Run("call UIController.CheckParentalControl", "show"));
        user.Run("type inputPatentalPassOld 1234", "type inputPatentalPassUpdate 5555", "type inputPatentalConfirmPassUpdate 5555",
            "call UIController.UpdateParentalControlUpdatePin");
        user.Until("toast: Pin Updated Successfully");

        user.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        user.Until("Adults | 2");
        Assert.Contains("ParentalControlPassPanel", user.Run("click Adults", "show"));
        user.Run("type inputPatentalCheckPass 5555", "call UIController.ValidatePass");
        user.Until("Night Lounge");
    }

    [Theory]
    [InlineData("", "", "Enter password!")]
    [InlineData("1234", "4321", "Password and confirm password are mismatched!")]
    public void AnEmptyOrMismatchedPinIsRefused(string pin, string confirm, string message)
    {
        var user = UserRun.LoggedIn();
        user.Run("type inputPatentalPass " + pin, "type inputPatentalConfirmPass " + confirm, "call UIController.SetParentalControl");
        // The message arrives in a toast, and the setup panel stays open.
        Assert.Contains(message, user.Until("toast: "));
        Assert.Contains("ParentalControlPanel", user.Run("show"));
    }

    [Fact]
    public void UpdatingWithAWrongOldPinIsRefused()
    {
        var user = UserRun.LoggedIn();
        user.Run("type inputPatentalPass 1234", "type inputPatentalConfirmPass 1234", "call UIController.SetParentalControl");
        // The refusal toast already appears in the output of the update call itself, with no
        // waiting.
        string shown = user.Run("call UIController.CheckParentalControl", "type inputPatentalPassOld 9999", "type inputPatentalPassUpdate 5555",
            "type inputPatentalConfirmPassUpdate 5555", "call UIController.UpdateParentalControlUpdatePin");
        Assert.Contains("toast: Invalid old password!", shown);
        Assert.Contains("ParentalControlUpdatePinPanel", user.Run("show"));
    }

    [Fact]
    public void RefreshDownloadsAllDataAgain()
    {
        var user = UserRun.LoggedIn();
        // Menu choice 1 with YES shows the loader and closes the menu before the catalogue is
        // downloaded again.
        string shown = user.Run("call ScreenHandler.ShowHideMenu", "set menuDropDown 1", "click YES", "show");
        Assert.Contains("loader: shown", shown);
        Assert.DoesNotContain("MenuPanel", shown);
        user.Until("Live, Movies and Series loaded successfully");
        user.Until("loader: hidden");
        user.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        user.Until("Adults | 2");
    }

    [Fact]
    public void CallingUpdateLiveRefreshesTheData()
    {
        var user = UserRun.LoggedIn();
        Assert.Contains("loader: shown", user.Run("call ScreenHandler.UpdateLive", "show"));
        user.Until("loader: hidden");
    }

    [Theory]
    [InlineData("Default", "Stadium One", "Arena Sports", "Motor TV")]
    [InlineData("Ascending", "Arena Sports", "Motor TV", "Stadium One")]
    [InlineData("Descending", "Stadium One", "Motor TV", "Arena Sports")]
    [InlineData("TopAdded", "Arena Sports", "Motor TV", "Stadium One")]
    public void SortingOrdersTheChannels(string sort, string first, string second, string third)
    {
        var user = UserRun.LoggedIn();
        user.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        user.Until("Sports | 3");
        // The list is sorted Ascending before the sort under test, so Default must restore Stadium
        // One, Arena Sports, Motor TV rather than keep the previous order. Stadium One is awaited
        // because it appears in every order.
        user.Run("click Sports", "call ScreenHandler.SortCategoryChannelsMoviesSeries Ascending");
        user.Run("call ScreenHandler.SortCategoryChannelsMoviesSeries " + sort);
        AssertInOrder(user.Until("Stadium One"), first, second, third);
    }

    [Fact]
    public void CategorySortIsMarkedAndKept()
    {
        var user = UserRun.LoggedIn();
        user.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        user.Until("Adults | 2");
        // After Descending and then SortDefault, the categories read Sports, News, Adults. The
        // Z-to-A image shows ToggleImg[0] and the default image shows ToggleImg[1], and the same
        // order returns after a restart and a new login.
        user.Run("call ScreenHandler.SortCategoryChannelsMoviesSeries Descending", "call ScreenHandler.SortDefault");
        AssertInOrder(user.Until("Adults | 2"), "Sports", "News", "Adults");
        ScreenHandler screen = Scene.Get<ScreenHandler>();
        Assert.Same(screen.ToggleImg[0], screen.imgZtoA.sprite);
        Assert.Same(screen.ToggleImg[1], screen.imgDefault.sprite);

        var restarted = new UserRun(true, user.Data);
        restarted.LoginClient("demo", "demo123");
        restarted.Until("panels: DashBoardPanel");
        restarted.Until("loader: hidden");
        restarted.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        AssertInOrder(restarted.Until("Adults | 2"), "Sports", "News", "Adults");
    }

    [Fact]
    public void TabMovesToTheNextInputField()
    {
        var user = new UserRun();
        // The client username field has focus on start, and Tab moves the focus to the password
        // field.
        Assert.Contains("focus: ClientUserName_InputField", user.Run("show"));
        Assert.Contains("focus: ClientPassword_InputField", user.Run("key Tab", "show"));
    }

    [Fact]
    public void PinFieldIsClearedWhenShownAgain()
    {
        var user = UserRun.LoggedIn();
        user.Run("type inputPatentalPass 1", "type inputPatentalConfirmPass 1", "call UIController.SetParentalControl");
        user.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        user.Until("Adults | 2");
        user.Run("click Adults", "type inputPatentalCheckPass 1", "call UIController.ValidatePass");
        user.Until("Night Lounge");
        // Leaving the channels and opening Adults again must ask for the PIN once more, with the
        // field emptied.
        user.Run("call ScreenHandler.BackFromChannelListPanelToCategorie", "click Adults");

        Assert.Contains("ParentalControlPassPanel", user.Run("show"));
        Assert.Equal("", Printed(user, "inputPatentalCheckPass"));
    }

    [Fact]
    public void ZTestPlaysTheTestAddress()
    {
        var user = new UserRun();
        // ZTest plays its fixed address in layerPanel without any login.
        user.Run("call ZTest.Play");
        string shown = user.Run("show");
        Assert.Contains("layerPanel", shown);
        Assert.Contains("player _mediaPlayer: http://media.example:80/movie/sample/sample/10001.mkv (playing)", shown);
    }

    [Fact]
    public void PasswordShowHideAndRememberMeChangeTheirIcons()
    {
        var user = new UserRun();
        UIController ui = Scene.Get<UIController>();
        user.Run("set TogglePassShowHideClient on", "set TogglePassShowHide on");
        // A shown password uses the Standard content type and sprite 0, and a hidden one uses
        // Password and sprite 1. The checkbox shows its state through overrideSprite: 0 when
        // ticked and 1 when not.
        Assert.Equal(InputField.ContentType.Standard, ui.ClientPassword_InputField.contentType);
        Assert.Same(ui.TogglePassShowHideImg[0], ui.TogglePassShowHideClient.GetComponent<Image>().sprite);
        Assert.Same(ui.TogglePassShowHideImg[0], ui.TogglePassShowHide.GetComponent<Image>().sprite);
        user.Run("set TogglePassShowHideClient off", "set TogglePassShowHide off");
        Assert.Equal(InputField.ContentType.Password, ui.ClientPassword_InputField.contentType);
        Assert.Same(ui.TogglePassShowHideImg[1], ui.TogglePassShowHide.GetComponent<Image>().sprite);

        var checkbox = (Image)ui.toggleCheckbox.targetGraphic;
        user.Run("set toggleCheckbox on");
        Assert.Same(ui.check_uncheck[0], checkbox.overrideSprite);
        user.Run("set toggleCheckbox off");
        Assert.Same(ui.check_uncheck[1], checkbox.overrideSprite);
    }

    [Fact]
    public void RememberMeIsTickedAndUntickedByClicks()
    {
        var user = new UserRun();
        // Each click flips the remember-me toggle, which starts off.
        Assert.Equal("on", user.Run("click toggleCheckbox", "print toggleCheckbox").Trim());
        Assert.Equal("off", user.Run("click toggleCheckbox", "print toggleCheckbox").Trim());
    }
}
