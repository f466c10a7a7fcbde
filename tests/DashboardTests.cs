using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DashboardTests
{
    static string Printed(Session session, string element)
    {
        return session.Run("print " + element).Trim();
    }

    static void AssertInOrder(string shown, params string[] texts)
    {
        for (int i = 1; i < texts.Length; i++)
            Assert.True(shown.IndexOf(texts[i - 1]) < shown.IndexOf(texts[i]), texts[i - 1] + " before " + texts[i] + "\n" + shown);
    }

    static string PlayWorldNews(Session session)
    {
        session.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        session.Until("News | 3");
        session.Run("click News");
        session.Until("City Report");
        session.Run("click World News");
        return session.Until("player UMP_Live");
    }

    [Fact]
    public void DashboardShowsTheClockAndDate()
    {
        var session = Session.LoggedIn();
        Assert.Matches(@"^\d\d:\d\d \S+$", Printed(session, "Dasboard_TimeTxt"));
        Assert.Equal(DateTime.Now.ToString("MMMM dd,yyyy"), Printed(session, "Dasboard_DateTxt"));
    }

    [Fact]
    public void TimeFormat24IsShownAndKept()
    {
        var session = Session.LoggedIn();
        session.Run("set ToggleTimeFormat24 on");
        Assert.Matches(@"^\d\d:\d\d$", Printed(session, "Dasboard_TimeTxt"));
        Assert.Equal("off (hidden)", Printed(session, "ToggleTimeFormat12"));

        var restarted = new Session(true, session.Data);
        Assert.Equal("on (hidden)", Printed(restarted, "ToggleTimeFormat24"));
        Assert.Matches(@"^\d\d:\d\d \(hidden\)$", Printed(restarted, "Dasboard_TimeTxt"));
    }

    [Fact]
    public void AccountInfoShowsTheAccountAndGoesBack()
    {
        var session = Session.LoggedIn();
        Assert.Contains("panels: UserInfoPanel", session.Run("call ScreenHandler.UserInfo", "show"));
        Assert.Equal("demo", Printed(session, "Username"));
        Assert.Equal("Active", Printed(session, "AccountStatus"));
        Assert.Equal("December 31,2035", Printed(session, "ExpiryDate"));
        Assert.Equal("NO", Printed(session, "ScreenHandler.IsTrial"));
        Assert.Equal("0", Printed(session, "ActiveConnection"));
        Assert.Equal("2", Printed(session, "MaxConnection"));
        Assert.Equal("January 15,2024", Printed(session, "CreatedAt"));

        Assert.Contains("panels: DashBoardPanel", session.Run("call ScreenHandler.BacktoDashboardFromUserInfo", "show"));
    }

    [Fact]
    public void AboutUsOpensItsLinks()
    {
        var session = Session.LoggedIn();
        Assert.Contains("panels: AboutUsPanel", session.Run("call ScreenHandler.OpenAboutUs", "show"));
        Assert.Contains("OpenURL: http://vendor.example/", session.Run("call ScreenHandler.OpenWebsiteLink"));
        Assert.Contains("OpenURL: mailto:help@vendor.example", session.Run("call ScreenHandler.OpenEmailLink"));

        Assert.Contains("panels: DashBoardPanel", session.Run("call ScreenHandler.BaxkToDashboardFromAboutUs", "show"));
    }

    [Fact]
    public void EscapeAsksToExitAndCloseApplicationEnds()
    {
        Assert.Contains("panels: ClientLoginPanel, ExitPopup", Session.RunProgram("key Escape", "show", "call GameController.CloseApplication"));
    }

    [Fact]
    public void EscapeLeavesFullScreenBeforeAskingToExit()
    {
        var session = Session.LoggedIn();
        PlayWorldNews(session);
        Assert.Contains("Press Esc to exit fullscreen", session.Run("call GameController.ToggleFullScreen Live"));
        var rawImage = (RectTransform)Scene.Find("umpRawImage_Live").transform;
        Assert.Equal(1f, rawImage.anchorMax.x);

        session.Run("key Escape");
        Assert.Equal(0.727f, rawImage.anchorMax.x);
        Assert.DoesNotContain("ExitPopup", session.Run("show"));
        Assert.Contains("ExitPopup", session.Run("key Escape", "show"));
    }

    [Fact]
    public void ComingSoonShowsItsToast()
    {
        var session = Session.LoggedIn();
        session.Run("call GameController.ComingSoon");
        session.Until("toast: It's coming soon. Thanks");
    }

    [Fact]
    public void MenuOpensHomeRefreshSortAndLogout()
    {
        var session = Session.LoggedIn();
        session.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        session.Until("News | 3");
        Assert.Contains("MenuPanel", session.Run("call ScreenHandler.ShowHideMenu", "show"));

        Assert.Contains("RefreshLiveMoviesSeries", session.Run("set menuDropDown 1", "show"));
        Assert.Contains("SortingPanel", session.Run("set menuDropDown 2", "show"));
        Assert.EndsWith("(hidden)", Printed(session, "SortTopAdded"));
        Assert.Contains("LogoutPopupPanel", session.Run("set menuDropDown 3", "show"));
        session.Run("set menuDropDown 0");
        string shown = session.Run("show");
        Assert.Contains("panels: DashBoardPanel", shown);
        Assert.DoesNotContain("CategoryList", shown);

        Assert.DoesNotContain("MenuPanel", session.Run("call ScreenHandler.ShowHideMenu", "show"));
    }

    [Theory]
    [InlineData(6, "ﺮﺷﺎﺒﻣ ﻥﻮﻳﺰﻔﻠﺗ", "ﻝﻮﺧﺪﻟﺍ ﻞﻴﺠﺴﺗ ﻢﺗ : Developer", "ﺮﻜﺷ .ﺎﺒﻳﺮﻗ")]
    [InlineData(8, "LIVE FERNSEHEN", "Eingeloggt : Developer", "Es kommt bald. Vielen Dank")]
    public void LanguageChangesTheTexts(int language, string live, string loggedIn, string toast)
    {
        var session = Session.LoggedIn();
        session.Run("set LanguageSlider " + language);
        Assert.Equal(live, Printed(session, "Language.Live"));
        Assert.Equal(loggedIn, Printed(session, "Dasboard_LoggedInNicKNameTxt"));
        session.Run("call GameController.ComingSoon");
        session.Until("toast: " + toast);
    }

    [Fact]
    public void AutoUpdateTogglesAreKept()
    {
        var session = Session.LoggedIn();
        session.Run("set AutoUpdateToggleChannel off", "set AutoUpdateToggleEpg off");

        var restarted = new Session(true, session.Data);
        Assert.Equal("off (hidden)", Printed(restarted, "AutoUpdateToggleChannel"));
        Assert.Equal("off (hidden)", Printed(restarted, "AutoUpdateToggleEpg"));
    }

    [Theory]
    [InlineData("StreamFormatToggle1", "/demo/demo123/101 ")]
    [InlineData("StreamFormatToggle2", "/live/demo/demo123/101.ts ")]
    [InlineData("StreamFormatToggle3", "/live/demo/demo123/101.m3u8 ")]
    public void StreamFormatSetsThePlayedAddress(string toggle, string address)
    {
        var session = Session.LoggedIn();
        Assert.Contains("LanuagePanel", session.Run("click SETTINGS", "show"));
        session.Run("set StreamFormatToggle2 on", "set " + toggle + " on", "call GameController.OnCloseSettings");

        Assert.Contains("http://127.0.0.1:" + Session.Server.Port + address, PlayWorldNews(session));
    }

    [Fact]
    public void ParentalPinIsSetThenUpdated()
    {
        var session = Session.LoggedIn();
        session.Run("type inputPatentalPass 1234", "type inputPatentalConfirmPass 1234", "call UIController.SetParentalControl");
        session.Until("toast: Pin Set Successfully");
        Assert.DoesNotContain("ParentalControlPanel", session.Run("show"));

        Assert.Contains("ParentalControlUpdatePinPanel", session.Run("call UIController.CheckParentalControl", "show"));
        session.Run("type inputPatentalPassOld 1234", "type inputPatentalPassUpdate 5555", "type inputPatentalConfirmPassUpdate 5555",
            "call UIController.UpdateParentalControlUpdatePin");
        session.Until("toast: Pin Updated Successfully");

        session.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        session.Until("Adults | 2");
        Assert.Contains("ParentalControlPassPanel", session.Run("click Adults", "show"));
        session.Run("type inputPatentalCheckPass 5555", "call UIController.ValidatePass");
        session.Until("Night Lounge");
    }

    [Theory]
    [InlineData("", "", "Enter password!")]
    [InlineData("1234", "4321", "Password and confirm password are mismatched!")]
    public void AnEmptyOrMismatchedPinIsRefused(string pin, string confirm, string message)
    {
        var session = Session.LoggedIn();
        session.Run("type inputPatentalPass " + pin, "type inputPatentalConfirmPass " + confirm, "call UIController.SetParentalControl");
        Assert.Contains(message, session.Until("toast: "));
        Assert.Contains("ParentalControlPanel", session.Run("show"));
    }

    [Fact]
    public void UpdatingWithAWrongOldPinIsRefused()
    {
        var session = Session.LoggedIn();
        session.Run("type inputPatentalPass 1234", "type inputPatentalConfirmPass 1234", "call UIController.SetParentalControl");
        string shown = session.Run("call UIController.CheckParentalControl", "type inputPatentalPassOld 9999", "type inputPatentalPassUpdate 5555",
            "type inputPatentalConfirmPassUpdate 5555", "call UIController.UpdateParentalControlUpdatePin");
        Assert.Contains("toast: Invalid old password!", shown);
        Assert.Contains("ParentalControlUpdatePinPanel", session.Run("show"));
    }

    [Fact]
    public void RefreshDownloadsAllDataAgain()
    {
        var session = Session.LoggedIn();
        Assert.Contains("loader: shown", session.Run("call GameController.UpdateMovieLiveSeries", "show"));
        session.Until("Live, Movies and Series loaded successfully");
        session.Until("loader: hidden");
        session.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        session.Until("Adults | 2");
    }

    [Theory]
    [InlineData("Default", "Stadium One", "Arena Sports", "Motor TV")]
    [InlineData("Ascending", "Arena Sports", "Motor TV", "Stadium One")]
    [InlineData("Descending", "Stadium One", "Motor TV", "Arena Sports")]
    [InlineData("TopAdded", "Arena Sports", "Motor TV", "Stadium One")]
    public void SortingOrdersTheChannels(string sort, string first, string second, string third)
    {
        var session = Session.LoggedIn();
        session.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        session.Until("Sports | 3");
        session.Run("click Sports", "call ScreenHandler.SortCategoryChannelsMoviesSeries Ascending");
        session.Run("call ScreenHandler.SortCategoryChannelsMoviesSeries " + sort);
        AssertInOrder(session.Until("Stadium One"), first, second, third);
    }

    [Fact]
    public void CategorySortIsMarkedAndKept()
    {
        var session = Session.LoggedIn();
        session.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        session.Until("Adults | 2");
        session.Run("call ScreenHandler.SortCategoryChannelsMoviesSeries Descending", "call ScreenHandler.SortDefault");
        AssertInOrder(session.Until("Adults | 2"), "Sports", "News", "Adults");
        ScreenHandler screen = Scene.Get<ScreenHandler>();
        Assert.Same(screen.ToggleImg[0], screen.imgZtoA.sprite);
        Assert.Same(screen.ToggleImg[1], screen.imgDefault.sprite);

        var restarted = new Session(true, session.Data);
        restarted.LoginClient("demo", "demo123");
        restarted.Until("panels: DashBoardPanel");
        restarted.Until("loader: hidden");
        restarted.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        AssertInOrder(restarted.Until("Adults | 2"), "Sports", "News", "Adults");
    }

    [Fact]
    public void TabMovesToTheNextInputField()
    {
        var session = new Session();
        Assert.Contains("focus: ClientUserName_InputField", session.Run("show"));
        Assert.Contains("focus: ClientPassword_InputField", session.Run("key Tab", "show"));
    }

    [Fact]
    public void PinFieldIsClearedWhenShownAgain()
    {
        var session = Session.LoggedIn();
        session.Run("type inputPatentalPass 1", "type inputPatentalConfirmPass 1", "call UIController.SetParentalControl");
        session.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        session.Until("Adults | 2");
        session.Run("click Adults", "type inputPatentalCheckPass 1", "call UIController.ValidatePass");
        session.Until("Night Lounge");
        session.Run("call ScreenHandler.BackFromChannelListPanelToCategorie", "click Adults");

        Assert.Contains("ParentalControlPassPanel", session.Run("show"));
        Assert.Equal("", Printed(session, "inputPatentalCheckPass"));
    }

    [Fact]
    public void ZTestPlaysTheTestAddress()
    {
        var session = new Session();
        session.Run("call ZTest.Play");
        string shown = session.Run("show");
        Assert.Contains("layerPanel", shown);
        Assert.Contains("player _mediaPlayer: http://media.example:80/movie/sample/sample/10001.mkv (playing)", shown);
    }

    [Fact]
    public void PasswordShowHideAndRememberMeChangeTheirIcons()
    {
        var session = new Session();
        UIController ui = Scene.Get<UIController>();
        session.Run("set TogglePassShowHideClient on", "set TogglePassShowHide on");
        Assert.Equal(InputField.ContentType.Standard, ui.ClientPassword_InputField.contentType);
        Assert.Same(ui.TogglePassShowHideImg[0], ui.TogglePassShowHideClient.GetComponent<Image>().sprite);
        Assert.Same(ui.TogglePassShowHideImg[0], ui.TogglePassShowHide.GetComponent<Image>().sprite);
        session.Run("set TogglePassShowHideClient off", "set TogglePassShowHide off");
        Assert.Equal(InputField.ContentType.Password, ui.ClientPassword_InputField.contentType);
        Assert.Same(ui.TogglePassShowHideImg[1], ui.TogglePassShowHide.GetComponent<Image>().sprite);

        var checkbox = (Image)ui.toggleCheckbox.targetGraphic;
        session.Run("set toggleCheckbox on");
        Assert.Same(ui.check_uncheck[0], checkbox.overrideSprite);
        session.Run("set toggleCheckbox off");
        Assert.Same(ui.check_uncheck[1], checkbox.overrideSprite);
    }
}
