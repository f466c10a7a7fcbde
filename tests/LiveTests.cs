/*
 * Each test reaches the live area through helpers that log in, optionally install the EPG and open
 * the category list. It then clicks through categories, channels and players while checking what
 * show and print report. Game looks up the GameController on each use, so assertions can read the
 * fullscreen flags and the loaded EPG directly. Tests that restart reuse the first run's Data
 * folder to check what was saved.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Live TV, EPG and catch-up, run as a user runs them.
public class LiveTests
{
    /// <summary>
    /// Matches a two-digit hour and a minute of 00, 15, 30 or 45, the only start and end times the
    /// EPG checks accept.
    /// </summary>
    const string QuarterHour = @"\d\d:(00|15|30|45)";

    static UserRun Categories(bool withEpg = false)
    {
        var user = UserRun.LoggedIn();
        if (withEpg)
        {
            user.Run("call APIhandler.InstallEPG");
            user.Until("EPG updated successfully");
        }
        user.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        // Adults is the last category, so waiting for it means the whole list is shown.
        user.Until("Adults | 2");
        return user;
    }

    // The live player on a channel of News, with the EPG installed.
    static UserRun Playing(string channel)
    {
        var user = Categories(true);
        user.Run("click News");
        user.Until("Business Live");
        user.Run("click " + channel + " 1");
        user.Until("(playing)");
        return user;
    }

    static GameController Game => Scene.Get<GameController>();

    [Fact]
    public void CategoriesShowTheirChannelCountsInTheSavedSortOrder()
    {
        var user = Categories();
        // The default order is News, Sports, Adults with their channel counts. Carriage returns
        // are removed so the \n literals match.
        Assert.Contains("1. News | 3\n  2. Sports | 3\n  3. Adults | 2", user.Run("show").Replace("\r", ""));

        user.Run("call ScreenHandler.SortCategoryChannelsMoviesSeries Descending");
        var again = new UserRun(true, user.Data);
        again.LoginClient("demo", "demo123");
        again.Until("loader: hidden");
        again.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        // Descending puts Sports before News before Adults, and that order must survive a restart
        // and a new login over the same Data.
        Assert.Contains("1. Sports | 3\n  2. News | 3\n  3. Adults | 2", again.Until("Adults | 2").Replace("\r", ""));
    }

    [Fact]
    public void CategoryShowsItsChannelsAndTheRightPinOpensAnAdultOne()
    {
        var user = Categories();
        user.Run("click News");
        Assert.Contains("1. World News 24\n  2. City Report\n  3. Business Live", user.Until("Business Live").Replace("\r", ""));

        user.Run("type inputPatentalPass 1234", "type inputPatentalConfirmPass 1234", "call UIController.SetParentalControl");
        user.Run("call ScreenHandler.BackFromChannelListPanelToCategorie", "click Adults", "type inputPatentalCheckPass 1234", "call UIController.ValidatePass");
        // The PIN set to 1234 must open Adults and show its two channels.
        Assert.Contains("1. Night Lounge\n  2. Late Club", user.Until("Late Club").Replace("\r", ""));
    }

    [Theory]
    [InlineData("", "Enter Password!")]
    [InlineData("9999", "Invalid Password!")]
    public void AdultCategoryRefusesAWrongOrEmptyPin(string pin, string message)
    {
        var user = Categories();
        user.Run("type inputPatentalPass 1234", "type inputPatentalConfirmPass 1234", "call UIController.SetParentalControl", "click Adults");
        Assert.Contains("panels: CategoryList, ParentalControlPassPanel", user.Run("show"));

        user.Run("type inputPatentalCheckPass " + pin);
        // An empty PIN and a wrong PIN each raise their own toast, and the panel stays open
        // without showing any adult channel.
        Assert.Contains("toast: " + message, user.Run("call UIController.ValidatePass"));
        string shown = user.Run("show");
        Assert.Contains("ParentalControlPassPanel", shown);
        Assert.DoesNotContain("Night Lounge", shown);
    }

    [Fact]
    public void ChannelSearchFiltersAndClears()
    {
        var user = Categories();
        user.Run("click News", "call ScreenHandler.ShowHideChannelSearchBox");
        Assert.DoesNotContain("hidden", user.Run("print InputFieldChannel"));

        user.Run("type InputFieldChannel city", "call ScreenHandler.ShowHideChannelSearchBoxClearIcon");
        // The search city matches City Report despite its capital letter, and the loader right
        // after the first item shows that nothing else is listed.
        Assert.Matches(@"list ChannelListing_Parent:\s+1\. City Report\s+loader", user.Run("show"));
        Assert.DoesNotContain("hidden", user.Run("print objChannelSearchBoxClear"));

        user.Run("call ScreenHandler.ClearInputFieldChannel");
        Assert.Contains("3. Business Live", user.Run("show"));
        Assert.Equal("", user.Run("print InputFieldChannel").Trim());
    }

    [Fact]
    public void ChannelSearchTypedRightAfterAClearShowsEachChannelOnce()
    {
        var user = Categories();
        user.Run("click News", "call ScreenHandler.ShowHideChannelSearchBox");
        // The clear and the new text land in the same frame. Every channel name contains e, so
        // after the wait the list must show all three exactly once.
        Scene.Get<ScreenHandler>().ClearInputFieldChannel();                  // then "e" typed within the same frame
        Game.UIControllerInstance.ChannelSearch_InputField.text = "e";
        Scene.Get<ScreenHandler>().ShowHideChannelSearchBoxClearIcon();
        Assert.Matches(@"list ChannelListing_Parent:\s+1\. World News 24\s+2\. City Report\s+3\. Business Live\s+loader", user.Run("wait 0.5", "show"));
    }

    [Fact]
    public void PlayingAChannelShowsItsAddressListAndProgrammes()
    {
        var user = Categories(true);
        // Format 1 is turned off and format 3 on, so the address ends in .m3u8.
        user.Run("call GameController.IntStreamFormat", "set StreamFormatToggle1 off", "set StreamFormatToggle3 on");
        user.Run("click News", "click World News 24 1");

        string shown = user.Until("(playing)");
        Assert.Contains("player UMP_Live: http://127.0.0.1:" + UserRun.Server.Port + "/live/demo/demo123/101.m3u8 (playing)", shown);
        // The playing channel is marked [disabled] in the list. Now and next must each be one of
        // its four programmes, and the time shows start / end on quarter hours.
        Assert.Contains("1. World News 24 [disabled]\n  2. City Report\n  3. Business Live", shown.Replace("\r", ""));
        Assert.Matches("Morning Headlines|World Report|Weather Watch|The Interview", user.Run("print LiveTvNowInfo"));
        Assert.Matches("Morning Headlines|World Report|Weather Watch|The Interview", user.Run("print LiveTvNextInfo"));
        Assert.Matches("^" + QuarterHour + " / " + QuarterHour + "$", user.Run("print NowProgrammeTime").Trim());
    }

    [Fact]
    public void NextPreviousAndThePlayersSearch()
    {
        // Business Live, the last channel, has no programmes. Next keeps it playing, and Previous
        // moves to City Report on stream 102.
        var user = Playing("Business Live");
        Assert.Contains("No Program Info found", user.Run("print LiveTvNowInfo"));
        user.Run("call VideoPanelChannel.PlayNextChannel");           // the last channel: stays
        user.Run("call VideoPanelChannel.PlayPreviousChannel");
        Assert.Contains("/102 (playing)", user.Run("show"));
        Assert.Contains("2. City Report [disabled]", user.Run("show"));
        Assert.Matches("Street Life|City Desk|Town Hall", user.Run("print LiveTvNowInfo"));

        user.Run("type VideoPanelSearch_Text report", "call UIController.SearchVideoPanelChannels");
        // Only City Report matches report, and it keeps its [disabled] mark as the playing
        // channel.
        Assert.Matches(@"list VideoPanelChannel_Parent:\s+1\. City Report \[disabled\]\s+loader", user.Run("show"));
        user.Run("call UIController.ClearInputVideopanelChannel");
        Assert.Contains("3. Business Live", user.Run("show"));
    }

    [Fact]
    public void AChannelPickedAfterAPlayersSearchPlays()
    {
        var user = Playing("City Report");
        // After BACK the category's own channel list is shown, so World News 24 can be picked even
        // though the player's search for city left it out.
        user.Run("type VideoPanelSearch_Text city", "call UIController.SearchVideoPanelChannels", "click BACK", "click World News 24 1");
        Assert.Contains("/101 (playing)", user.Run("show"));
        Assert.Contains("1. World News 24 [disabled]", user.Run("show"));
    }

    [Fact]
    public void FullScreenEscapeMuteAndPlayPause()
    {
        var user = Playing("City Report");
        // Escape leaves live full screen without opening the exit popup.
        Assert.Contains("Press Esc to exit fullscreen", user.Run("call GameController.ToggleFullScreen Live"));
        Assert.True(Game.funscreen_Live);
        user.Run("key Escape");
        Assert.False(Game.funscreen_Live);
        Assert.DoesNotContain("ExitPopup", user.Run("show"));

        UIController ui = Scene.Get<UIController>();
        // Muting shows muteUnmute sprite 1, and each click on play/pause switches between sprite 1
        // and sprite 0.
        user.Run("set toggleMute on");
        Assert.Same(ui.muteUnmute[1], ((Image)ui.toggleMute.targetGraphic).overrideSprite);
        VideoController playPause = Game.umpPlayerObj_Live.GetComponent<VideoController>();
        user.Run("click ToggleButtonVlc");
        Assert.Same(playPause.play_pause[1], playPause.ToggleButtonVlc.GetComponent<Image>().sprite);
        user.Run("click ToggleButtonVlc");
        Assert.Same(playPause.play_pause[0], playPause.ToggleButtonVlc.GetComponent<Image>().sprite);
    }

    [Fact]
    public void BackButtonsLeaveThePlayerTheChannelsAndTheCategories()
    {
        var user = Playing("World News 24");
        // BACK stops the stream and closes the player, and each later back step drops one level,
        // to the categories and then the dashboard.
        user.Run("click BACK");
        string shown = user.Run("show");
        Assert.Contains("panels: ChannelList", shown);
        Assert.DoesNotContain("VideoPanel_Live_UMP", shown);
        Assert.Contains("/101 (stopped)", shown);
        user.Run("call ScreenHandler.BackFromChannelListPanelToCategorie");
        Assert.Contains("panels: CategoryList", user.Run("show"));
        user.Run("call ScreenHandler.ShowDashBoard");
        Assert.Contains("panels: DashBoardPanel", user.Run("show"));
    }

    [Fact]
    public void InstallEpgDownloadsAndSavesTheProgrammes()
    {
        var user = UserRun.LoggedIn();
        Assert.Contains("INSTALL EPG", user.Run("print EpgRefreshTextDashbord"));
        user.Run("call APIhandler.InstallEPG");
        // The toast carries a positive count, and the dashboard button text turns from INSTALL to
        // UPDATE. A programme without a description keeps an empty desc, and EPGDATA.bin is
        // written to the Data folder.
        Assert.Matches(@"toast: EPG updated successfully - [1-9]\d*", user.Until("EPG updated successfully"));
        Assert.Contains("UPDATE EPG", user.Run("print EpgRefreshTextDashbord"));
        Assert.Contains(Game.CurrentEPGData.epgProgramme, p => p.title == "Street Life" && p.desc == "");
        Assert.True(File.Exists(Path.Combine(user.Data, "EPGDATA.bin")));

        // After a restart and a new login the saved EPG is loaded again, so the button still says
        // UPDATE.
        var again = new UserRun(true, user.Data);
        again.LoginClient("demo", "demo123");
        again.Until("loader: hidden");
        Assert.Contains("UPDATE EPG", again.Run("print EpgRefreshTextDashbord"));
        Assert.NotEmpty(Game.CurrentEPGData.epgProgramme);
    }

    [Fact]
    public void InstallEpgWithoutServerShowsTheErrorAndHidesTheLoader()
    {
        var user = new UserRun();
        ServerStandIn server = ServerStandIn.Start(0);          // the account's server, gone once logged in
        string proxy = Environment.GetEnvironmentVariable("http_proxy");
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.Port);
        try
        {
            user.LoginClient("demo", "demo123");
            user.Until("Live, Movies and Series loaded successfully");
        }
        finally
        {
            Environment.SetEnvironmentVariable("http_proxy", proxy);
            server.Stop();
        }
        user.Until("loader: hidden");

        user.Run("call APIhandler.InstallEPG");
        user.Until("refused");
        Assert.Contains("loader: hidden", user.Run("show"));
    }

    [Fact]
    public void EpgListOfThePlayingChannel()
    {
        var user = Playing("World News 24");
        user.Run("call ScreenHandler.GenerateEpgList");
        string shown = user.Until("A guest in the studio answers questions.").Replace("\r", "");
        // Four header cells come first, followed by the first programme's start, end, title and
        // description, with times as dd-MMM-yyyy hh:mm AM/PM.
        Assert.Matches(@"list Epg_Parent:\n  1\. START TIME\n  2\. END TIME\n  3\. TITLE\n  4\. DESCRIPTION\n  5\. \d\d-\w{3}-\d{4} " + QuarterHour
            + @" (AM|PM)\n  6\. \d\d-\w{3}-\d{4} " + QuarterHour + @" (AM|PM)\n  7\. Morning Headlines\n  8\. The main stories of the day\.", shown);
        // No time in the list may fall off a quarter hour.
        Assert.DoesNotMatch(@"\d\d:(?!00|15|30|45)\d\d (AM|PM)", shown);
        Assert.Contains("World News 24", user.Run("print EpgChannelName"));
        Assert.Contains("hidden", user.Run("print EpgNoRecordFound"));
    }

    [Fact]
    public void EpgListOfAChannelWithoutProgrammesSaysNoRecordsFound()
    {
        var user = Playing("Business Live");
        Assert.Contains("No Program Info found", user.Run("print LiveTvNextInfo"));
        user.Run("call ScreenHandler.GenerateEpgList");
        // The wait lets the list fill. Only the four headers may appear before the next list, and
        // the no-records text must be shown.
        Assert.Matches(@"list Epg_Parent:\s+1\. START TIME\s+2\. END TIME\s+3\. TITLE\s+4\. DESCRIPTION\s+list", user.Run("wait 0.5", "show"));
        Assert.Equal("NO RECORDS FOUND", user.Run("print EpgNoRecordFound").Trim());
    }

    [Fact]
    public void OpeningAListADayAfterTheLastDownloadRefreshesChannelsAndEpg()
    {
        var user = Categories(true);
        string epg = Path.Combine(user.Data, "EPGDATA.bin");
        DateTime installed = File.GetLastWriteTimeUtc(epg);
        // A ChannelAutoUpdate value one day in the past makes opening the category list download
        // the channels and EPG again. The newer write time of EPGDATA.bin confirms this.
        PlayerPrefs.SetString("ChannelAutoUpdate", DateTime.Now.AddDays(-1).ToString());

        user.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        user.Until("Live, Movies and Series loaded successfully");
        user.Until("EPG updated successfully");
        Assert.True(File.GetLastWriteTimeUtc(epg) > installed);
        // Opening the list again right afterwards shows the categories.
        user.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        Assert.Contains("panels: CategoryList", user.Until("Adults | 2"));
    }

    [Fact]
    public void CatchupPlaysAnArchivedProgrammeOfAChannelWithAnArchive()
    {
        var user = UserRun.LoggedIn();
        // Catch-up lists only the categories and channels that have an archive, each category with
        // its count of such channels.
        user.Run("call ScreenHandler.OpenCatchupCatergoryListPanel");
        string categories = user.Until("Sports | 1").Replace("\r", "");
        Assert.Contains("1. News | 1\n  2. Sports | 1\nloader", categories);      // Adults has no channel with an archive

        user.Run("click News");
        Assert.Matches(@"list CatchupChannelListing_Parent:\s+1\. World News 24\s+loader", user.Until("World News 24"));   // not City Report: no archive
        user.Run("click World News 24 1");
        // Archive days are listed as dd-MMM-yyyy with a count whose first digit is not zero.
        Assert.Matches(@"1\. \d\d-\w{3}-\d{4} \| [1-9]", user.Until(" | "));
        user.Run("click -20 1");
        string programmes = user.Until("list CatchupListing_Parent:");
        // The first programme's title is read from the output, so the click below targets
        // whichever programme is listed first.
        Match first = Regex.Match(programmes, @"1\. (Morning Headlines|World Report|Weather Watch|The Interview) \|");
        Assert.True(first.Success, programmes);

        // The timeshift address holds a duration of 30, 45 or 60, then the start date and time,
        // then the stream id with .ts.
        Assert.Matches(@"UMP_Cat plays http://127\.0\.0\.1:" + UserRun.Server.Port + @"/timeshift/demo/demo123/(30|45|60)/\d{4}-\d\d-\d\d:\d\d-\d\d/101\.ts",
            user.Run("click " + first.Groups[1].Value));
        Assert.Contains("umpPlayerObj_Cat", user.Run("show"));
        user.Run("call GameController.ToggleFullScreen Catchup");
        Assert.True(Game.funscreen_Cat);
        user.Run("key Escape");
        Assert.False(Game.funscreen_Cat);
        // BACK closes the catch-up player and leaves its stream stopped.
        string shown = user.Run("click BACK", "show");
        Assert.DoesNotContain("umpPlayerObj_Cat", shown);
        Assert.Contains("/101.ts (stopped)", shown);
    }
}
