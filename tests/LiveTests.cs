using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Live TV, EPG and catch-up (jobs 11 to 15 and 26 to 29), run as a user runs them.
public class LiveTests
{
    const string QuarterHour = @"\d\d:(00|15|30|45)";

    static Session Categories(bool withEpg = false)
    {
        var session = Session.LoggedIn();
        if (withEpg)
        {
            session.Run("call APIhandler.InstallEPG");
            session.Until("EPG updated successfully");
        }
        session.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        session.Until("Adults | 2");
        return session;
    }

    // The live player on a channel of News, with the EPG installed.
    static Session Playing(string channel)
    {
        var session = Categories(true);
        session.Run("click News");
        session.Until("Business Live");
        session.Run("click " + channel + " 1");
        session.Until("(playing)");
        return session;
    }

    static GameController Game => Scene.Get<GameController>();

    [Fact]
    public void CategoriesShowTheirChannelCountsInTheSavedSortOrder()
    {
        var session = Categories();
        Assert.Contains("1. News | 3\n  2. Sports | 3\n  3. Adults | 2", session.Run("show").Replace("\r", ""));

        session.Run("call ScreenHandler.SortCategoryChannelsMoviesSeries Descending");
        var again = new Session(true, session.Data);
        again.LoginClient("demo", "demo123");
        again.Until("loader: hidden");
        again.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        Assert.Contains("1. Sports | 3\n  2. News | 3\n  3. Adults | 2", again.Until("Adults | 2").Replace("\r", ""));
    }

    [Fact]
    public void CategoryShowsItsChannelsAndTheRightPinOpensAnAdultOne()
    {
        var session = Categories();
        session.Run("click News");
        Assert.Contains("1. World News 24\n  2. City Report\n  3. Business Live", session.Until("Business Live").Replace("\r", ""));

        session.Run("type inputPatentalPass 1234", "type inputPatentalConfirmPass 1234", "call UIController.SetParentalControl");
        session.Run("call ScreenHandler.BackFromChannelListPanelToCategorie", "click Adults", "type inputPatentalCheckPass 1234", "call UIController.ValidatePass");
        Assert.Contains("1. Night Lounge\n  2. Late Club", session.Until("Late Club").Replace("\r", ""));
    }

    [Theory]
    [InlineData("", "Enter Password!")]
    [InlineData("9999", "Invalid Password!")]
    public void AdultCategoryRefusesAWrongOrEmptyPin(string pin, string message)
    {
        var session = Categories();
        session.Run("type inputPatentalPass 1234", "type inputPatentalConfirmPass 1234", "call UIController.SetParentalControl", "click Adults");
        Assert.Contains("panels: CategoryList, ParentalControlPassPanel", session.Run("show"));

        session.Run("type inputPatentalCheckPass " + pin);
        Assert.Contains("toast: " + message, session.Run("call UIController.ValidatePass"));
        string shown = session.Run("show");
        Assert.Contains("ParentalControlPassPanel", shown);
        Assert.DoesNotContain("Night Lounge", shown);
    }

    [Fact]
    public void ChannelSearchFiltersAndClears()
    {
        var session = Categories();
        session.Run("click News", "call ScreenHandler.ShowHideChannelSearchBox");
        Assert.DoesNotContain("hidden", session.Run("print InputFieldChannel"));

        session.Run("type InputFieldChannel city", "call ScreenHandler.ShowHideChannelSearchBoxClearIcon");
        Assert.Matches(@"list ChannelListing_Parent:\s+1\. City Report\s+loader", session.Run("show"));
        Assert.DoesNotContain("hidden", session.Run("print objChannelSearchBoxClear"));

        session.Run("call ScreenHandler.ClearInputFieldChannel");
        Assert.Contains("3. Business Live", session.Run("show"));
        Assert.Equal("", session.Run("print InputFieldChannel").Trim());
    }

    [Fact]
    public void PlayingAChannelShowsItsAddressListAndProgrammes()
    {
        var session = Categories(true);
        session.Run("call GameController.IntStreamFormat", "set StreamFormatToggle1 off", "set StreamFormatToggle3 on");
        session.Run("click News", "click World News 24 1");

        string shown = session.Until("(playing)");
        Assert.Contains("player UMP_Live: http://127.0.0.1:" + Session.Server.Port + "/live/demo/demo123/101.m3u8 (playing)", shown);
        Assert.Contains("1. World News 24 [disabled]\n  2. City Report\n  3. Business Live", shown.Replace("\r", ""));
        Assert.Matches("Morning Headlines|World Report|Weather Watch|The Interview", session.Run("print LiveTvNowInfo"));
        Assert.Matches("Morning Headlines|World Report|Weather Watch|The Interview", session.Run("print LiveTvNextInfo"));
        Assert.Matches("^" + QuarterHour + " / " + QuarterHour + "$", session.Run("print NowProgrammeTime").Trim());
    }

    [Fact]
    public void NextPreviousAndThePlayersSearch()
    {
        var session = Playing("Business Live");
        Assert.Contains("No Program Info found", session.Run("print LiveTvNowInfo"));
        session.Run("call VideoPanelChannel.PlayNextChannel");           // the last channel: stays
        session.Run("call VideoPanelChannel.PlayPreviousChannel");
        Assert.Contains("/102 (playing)", session.Run("show"));
        Assert.Contains("2. City Report [disabled]", session.Run("show"));
        Assert.Matches("Street Life|City Desk|Town Hall", session.Run("print LiveTvNowInfo"));

        session.Run("type VideoPanelSearch_Text report", "call UIController.SearchVideoPanelChannels");
        Assert.Matches(@"list VideoPanelChannel_Parent:\s+1\. City Report \[disabled\]\s+loader", session.Run("show"));
        session.Run("call UIController.ClearInputVideopanelChannel");
        Assert.Contains("3. Business Live", session.Run("show"));
    }

    [Fact]
    public void FullScreenEscapeMuteAndPlayPause()
    {
        var session = Playing("City Report");
        Assert.Contains("Press Esc to exit fullscreen", session.Run("call GameController.ToggleFullScreen Live"));
        Assert.True(Game.funscreen_Live);
        session.Run("key Escape");
        Assert.False(Game.funscreen_Live);
        Assert.DoesNotContain("ExitPopup", session.Run("show"));

        UIController ui = Scene.Get<UIController>();
        session.Run("set toggleMute on");
        Assert.Same(ui.muteUnmute[1], ((Image)ui.toggleMute.targetGraphic).overrideSprite);
        VideoController playPause = Game.umpPlayerObj_Live.GetComponent<VideoController>();
        session.Run("click ToggleButtonVlc");
        Assert.Same(playPause.play_pause[1], playPause.ToggleButtonVlc.GetComponent<Image>().sprite);
        session.Run("click ToggleButtonVlc");
        Assert.Same(playPause.play_pause[0], playPause.ToggleButtonVlc.GetComponent<Image>().sprite);
    }

    [Fact]
    public void BackButtonsLeaveThePlayerTheChannelsAndTheCategories()
    {
        var session = Playing("World News 24");
        session.Run("click BACK");
        string shown = session.Run("show");
        Assert.Contains("panels: ChannelList", shown);
        Assert.DoesNotContain("VideoPanel_Live_UMP", shown);
        Assert.Contains("/101 (stopped)", shown);
        session.Run("call ScreenHandler.BackFromChannelListPanelToCategorie");
        Assert.Contains("panels: CategoryList", session.Run("show"));
        session.Run("call ScreenHandler.ShowDashBoard");
        Assert.Contains("panels: DashBoardPanel", session.Run("show"));
    }

    [Fact]
    public void InstallEpgDownloadsAndSavesTheProgrammes()
    {
        var session = Session.LoggedIn();
        Assert.Contains("INSTALL EPG", session.Run("print EpgRefreshTextDashbord"));
        session.Run("call APIhandler.InstallEPG");
        Assert.Matches(@"toast: EPG updated successfully - [1-9]\d*", session.Until("EPG updated successfully"));
        Assert.Contains("UPDATE EPG", session.Run("print EpgRefreshTextDashbord"));
        Assert.True(File.Exists(Path.Combine(session.Data, "EPGDATA.bin")));

        var again = new Session(true, session.Data);
        again.LoginClient("demo", "demo123");
        again.Until("loader: hidden");
        Assert.Contains("UPDATE EPG", again.Run("print EpgRefreshTextDashbord"));
        Assert.NotEmpty(Game.CurrentEPGData.epgProgramme);
    }

    [Fact]
    public void EpgListOfThePlayingChannel()
    {
        var session = Playing("World News 24");
        session.Run("call ScreenHandler.GenerateEpgList");
        string shown = session.Until("A guest in the studio answers questions.").Replace("\r", "");
        Assert.Matches(@"list Epg_Parent:\n  1\. START TIME\n  2\. END TIME\n  3\. TITLE\n  4\. DESCRIPTION\n  5\. \d\d-\w{3}-\d{4} " + QuarterHour
            + @" (AM|PM)\n  6\. \d\d-\w{3}-\d{4} " + QuarterHour + @" (AM|PM)\n  7\. Morning Headlines\n  8\. The main stories of the day\.", shown);
        Assert.DoesNotMatch(@"\d\d:(?!00|15|30|45)\d\d (AM|PM)", shown);
        Assert.Contains("World News 24", session.Run("print EpgChannelName"));
        Assert.Contains("hidden", session.Run("print EpgNoRecordFound"));
    }

    [Fact]
    public void EpgListOfAChannelWithoutProgrammesSaysNoRecordsFound()
    {
        var session = Playing("Business Live");
        Assert.Contains("No Program Info found", session.Run("print LiveTvNextInfo"));
        session.Run("call ScreenHandler.GenerateEpgList");
        Assert.Matches(@"list Epg_Parent:\s+1\. START TIME\s+2\. END TIME\s+3\. TITLE\s+4\. DESCRIPTION\s+list", session.Run("wait 0.5", "show"));
        Assert.Equal("NO RECORDS FOUND", session.Run("print EpgNoRecordFound").Trim());
    }

    [Fact]
    public void OpeningAListADayAfterTheLastDownloadRefreshesChannelsAndEpg()
    {
        var session = Categories(true);
        string epg = Path.Combine(session.Data, "EPGDATA.bin");
        DateTime installed = File.GetLastWriteTimeUtc(epg);
        PlayerPrefs.SetString("ChannelAutoUpdate", DateTime.Now.AddDays(-1).ToString());

        session.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        session.Until("Live, Movies and Series loaded successfully");
        session.Until("EPG updated successfully");
        Assert.True(File.GetLastWriteTimeUtc(epg) > installed);
        session.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        Assert.Contains("panels: CategoryList", session.Until("Adults | 2"));
    }

    [Fact]
    public void CatchupPlaysAnArchivedProgrammeOfAChannelWithAnArchive()
    {
        var session = Session.LoggedIn();
        session.Run("call ScreenHandler.OpenCatchupCatergoryListPanel");
        string categories = session.Until("Sports | 1").Replace("\r", "");
        Assert.Contains("1. News | 1\n  2. Sports | 1\nloader", categories);      // Adults has no channel with an archive

        session.Run("click News");
        Assert.Matches(@"list CatchupChannelListing_Parent:\s+1\. World News 24\s+loader", session.Until("World News 24"));   // not City Report: no archive
        session.Run("click World News 24 1");
        Assert.Matches(@"1\. \d\d-\w{3}-\d{4} \| [1-9]", session.Until(" | "));
        session.Run("click -20 1");
        string programmes = session.Until("list CatchupListing_Parent:");
        Match first = Regex.Match(programmes, @"1\. (Morning Headlines|World Report|Weather Watch|The Interview) \|");
        Assert.True(first.Success, programmes);

        Assert.Matches(@"UMP_Cat plays http://127\.0\.0\.1:" + Session.Server.Port + @"/timeshift/demo/demo123/(30|45|60)/\d{4}-\d\d-\d\d:\d\d-\d\d/101\.ts",
            session.Run("click " + first.Groups[1].Value));
        Assert.Contains("umpPlayerObj_Cat", session.Run("show"));
        session.Run("call GameController.ToggleFullScreen Catchup");
        Assert.True(Game.funscreen_Cat);
        session.Run("key Escape");
        Assert.False(Game.funscreen_Cat);
    }
}
