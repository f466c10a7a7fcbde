using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Xunit.Sdk;

public class MovieTests
{
    static string Address(string kind, string file)
    {
        return "UMP_Mov plays http://127.0.0.1:" + Session.Server.Port + "/" + kind + "/demo/demo123/" + file;
    }

    static Session MovieRows()
    {
        var session = Session.LoggedIn();
        session.Run("call ScreenHandler.Call_CreateMovieListbyCategory");
        session.Until("Drama | Quiet Rooms");
        return session;
    }

    static Session MovieInfo(string movie)
    {
        var session = MovieRows();
        session.Run("click " + movie);
        session.Until("panels: MovieInfoPanel");
        return session;
    }

    static Session PlayingZeroHour()
    {
        var session = MovieInfo("Zero Hour");
        session.Run("click play_Btn");
        session.Until(Address("movie", "1003.mp4"));
        return session;
    }

    // Refreshes all data (the menu's refresh) and opens the movie rows again.
    static string RefreshedMovieRows(Session session, string row)
    {
        session.Run("call GameController.UpdateMovieLiveSeries");
        session.Until("Live, Movies and Series loaded successfully");
        session.Run("call ScreenHandler.Call_CreateMovieListbyCategory");
        return session.Until(row);
    }

    static Session SeriesRows()
    {
        var session = Session.LoggedIn();
        session.Run("call ScreenHandler.Call_CreateSeriesStreambyCategory");
        session.Until("Comedy | Office Hours");
        return session;
    }

    static Session Seasons()
    {
        var session = SeriesRows();
        session.Run("click Harbor Police");
        session.Until("panels: SeriesInfoPanel");
        session.Run("call GameController.CallSeasonList true");
        session.Until("SEASON 2 |");
        return session;
    }

    // Searches the rows shown for text (the rows then found shown), then clears the search and sorts them.
    static void SearchThenSort(Session session, string text, string found, string order, string sorted)
    {
        session.Run("type InputFieldMovie " + text, "call ScreenHandler.MovieSearch");
        session.Until(found);
        session.Run("type InputFieldMovie", "call ScreenHandler.SortCategoryChannelsMoviesSeries " + order);
        session.Until(sorted);
    }

    // The texts of the owner's fields, as print shows them, joined with " | ".
    static string Printed(Session session, string owner, string fields)
    {
        return string.Join(" | ", fields.Split(' ').Select(f => session.Run("print " + owner + "." + f).Trim()));
    }

    static void Eventually(Session session, Func<bool> condition)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.Elapsed.TotalSeconds > 20)
                throw new XunitException("condition not met within 20 s");
            session.Run("wait 0.1");
        }
    }

    static UniversalMediaPlayer Player => Scene.Get<GameController>().UMP_Mov;

    [Fact]
    public void MovieRowsShowEachCategoryWithItsPostersAndScroll()
    {
        var session = MovieRows();
        string shown = session.Run("show");
        Assert.Contains("1. Action | Steel Horizon | Red Canyon | Zero Hour | Blackout Run | Iron Tide | Last Signal | Fast Lane | Harbor Strike | More", shown);
        Assert.Contains("2. Drama | Quiet Rooms | Autumn Letters | The Long Road Home\n", shown.Replace("\r", ""));

        var row = (RectTransform)Scene.Get<ScreenHandler>().MovieList_Parent_category.GetChild(0).GetComponentInChildren<MoviePoster>().transform.parent;
        session.Run("click prefabRightButton");
        Assert.True(row.anchoredPosition.x < 0);
        session.Run("click prefabLeftButton");
        Assert.Equal(0, row.anchoredPosition.x);
    }

    [Theory]
    [InlineData("canyon", "Action | Red Canyon | More")]
    [InlineData("nothing like it", "list MovieList_Parent_category: (empty)")]
    public void MovieSearchKeepsTheMatchingRows(string text, string rows)
    {
        var session = MovieRows();
        session.Run("type InputFieldMovie " + text, "call ScreenHandler.MovieSearch");
        session.Until(rows);
        string noRecord = rows.Contains("empty") ? "NO RECORD FOUND" : "NO RECORD FOUND (hidden)";
        Eventually(session, () => session.Run("print MNoRecordFound").Trim() == noRecord);
        Assert.DoesNotContain("Drama", session.Run("wait 0.3", "show"));
    }

    [Theory]
    [InlineData("Default", "Action | Steel Horizon | Red Canyon | Zero Hour")]
    [InlineData("Ascending", "Action | Blackout Run | Fast Lane | Harbor Strike")]
    [InlineData("Descending", "Action | Zero Hour | Steel Horizon | Red Canyon")]
    [InlineData("TopAdded", "Action | Zero Hour | Fast Lane | Steel Horizon")]
    public void MovieRowsSortInEachOrder(string order, string row)
    {
        var session = MovieRows();
        session.Run("call ScreenHandler.SortCategoryChannelsMoviesSeries Descending");
        session.Until("Action | Zero Hour | Steel Horizon | Red Canyon");
        session.Run("call ScreenHandler.SortCategoryChannelsMoviesSeries " + order);
        session.Until(row);
    }

    [Fact]
    public void MoreShowsTheCategoryGridWithSearchSortAndBack()
    {
        var session = MovieRows();
        session.Run("click More");
        Assert.Contains("1. Steel Horizon | Red Canyon | Zero Hour | Blackout Run | Iron Tide | Last Signal | Fast Lane\n  2. Harbor Strike", session.Run("show").Replace("\r", ""));
        Assert.Contains("Action - 8", session.Run("print CategoryName"));

        session.Run("call ScreenHandler.ShowHideGridSearchBox", "type InputFieldGrid lane", "call ScreenHandler.ShowHideGridSearchBoxClearIcon");
        Assert.Contains("list content:\n  1. Fast Lane\n", session.Run("show").Replace("\r", ""));
        session.Run("type InputFieldGrid nothing like it", "call ScreenHandler.ShowHideGridSearchBoxClearIcon");
        Assert.Equal("NO RECORD FOUND", session.Run("print GridNorecordFound").Trim());

        session.Run("call ScreenHandler.ClearInputFieldGrid", "call ScreenHandler.ShowHideGridSearchBoxClearIcon", "call ScreenHandler.ShowHideGridSearchBox");
        Assert.Contains("(hidden)", session.Run("print GridNorecordFound"));
        session.Run("call ScreenHandler.SortCategoryChannelsMoviesSeries Ascending");
        Assert.Contains("1. Blackout Run | Fast Lane | Harbor Strike | Iron Tide", session.Run("show"));

        session.Run("call ScreenHandler.BackFromGridPanel");
        Assert.Contains("panels: MovieList,", session.Until("1. Action | Steel Horizon | Red Canyon"));
        session.Run("click More");
        Assert.Contains("1. Blackout Run | Fast Lane | Harbor Strike | Iron Tide", session.Run("show"));
    }

    [Fact]
    public void PosterOpensTheMovieInfo()
    {
        var session = MovieInfo("Zero Hour");
        Assert.Equal("Zero Hour | A bomb squad has one night to save the city. | Kim Park | 02:01:00 | 2023-03-03 | Action | Eva Stone, Raj Mehta",
            Printed(session, "MovieInformation", "MovieName Description DirectedBy Duration Releasedate Genre StarCast"));
        Assert.Equal("fullstar", Scene.Find("MovieRating3").GetComponent<Image>().sprite.name);
        Assert.Equal("halfStar", Scene.Find("MovieRating4").GetComponent<Image>().sprite.name);
        Image cover = Scene.Find("MovieInformation.movieImage").GetComponent<Image>(), backdrop = Scene.Find("MovieInformation.backdropImage").GetComponent<Image>();
        Eventually(session, () => cover.sprite.name != "blankMovieImg" && backdrop.sprite != null);
    }

    [Fact]
    public void FavouriteMovieIsAddedToAndRemovedFromTheFavouritesRow()
    {
        var session = MovieInfo("Zero Hour");
        session.Run("click AddToFavBtn", "call ScreenHandler.BackFromInfoPanel");
        session.Until("1. FAVOURITES | Zero Hour");

        session.Run("click Zero Hour 1");
        session.Until("panels: MovieInfoPanel");
        session.Run("click RemoveToFavBtn", "call ScreenHandler.BackFromInfoPanel");
        Assert.DoesNotContain("FAVOURITES", session.Until("1. Action"));
    }

    [Fact]
    public void FavouriteMovieIsKeptAfterARefreshAndStaysRemoved()
    {
        var session = MovieInfo("Zero Hour");
        session.Run("click AddToFavBtn");
        RefreshedMovieRows(session, "1. FAVOURITES | Zero Hour");

        session.Run("click Zero Hour 2");
        session.Until("panels: MovieInfoPanel");
        Assert.Contains("(hidden)", session.Run("print MovieInformation.AddToFavBtn"));
        session.Run("click RemoveToFavBtn");
        Assert.DoesNotContain("FAVOURITES", RefreshedMovieRows(session, "1. Action"));
    }

    [Fact]
    public void PlayPlaysTheMovieAndNextAndPreviousItsNeighbours()
    {
        var session = PlayingZeroHour();
        Assert.Contains("Zero Hour", session.Run("print moviename_OnVlcPanel"));

        session.Run("call GameController.PlayNextVideo");
        session.Until(Address("movie", "1004.mp4"));
        session.Run("call GameController.PlayPreviousVideo");
        session.Until(Address("movie", "1003.mp4"));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(0)]
    public void MoviePlayedBeforeAsksToResumeOrStartOver(int resume)
    {
        var session = PlayingZeroHour();
        session.Run("wait 2");
        float played = Player.Position;
        session.Run("call GameController.CallSaveRecentWatchOnBack");

        session.Run("click play_Btn");
        Assert.Contains("objResumePopup", session.Run("show"));
        Assert.Contains("Zero Hour", session.Run("print PopupMovieText"));
        session.Run("call GameController.SetRecentWatchTime " + resume);
        session.Until(Address("movie", "1003.mp4"));
        Assert.Equal(resume == 1, Player.Position >= played);
    }

    [Fact]
    public void SeriesRowsSearchAndSort()
    {
        var session = SeriesRows();
        Assert.Contains("1. Crime | Harbor Police\n  2. Comedy | Office Hours | Coming Soon\n", session.Run("show").Replace("\r", ""));

        SearchThenSort(session, "office", "1. Comedy | Office Hours", "Ascending", "2. Comedy | Coming Soon | Office Hours");
    }

    [Fact]
    public void SeriesOpensItsInfoAndBecomesAFavourite()
    {
        var session = SeriesRows();
        session.Run("click Harbor Police");
        session.Until("panels: SeriesInfoPanel");
        Assert.Equal("Harbor Police | Detectives patrol a busy port town. | Ruth Beck | Ida West, Ken Ward | Crime, Drama | 2022-09-01 | 8.2",
            Printed(session, "SeriesInformation", "SeriesName Description DirectedBy StarCast Genre Releasedate Rating"));

        session.Run("click AddToFavBtn", "call ScreenHandler.BackFromInfoPanel");
        session.Until("1. FAVOURITES | Harbor Police");
    }

    [Fact]
    public void SeasonListShowsARowOfEpisodesPerSeasonWithSearchAndSort()
    {
        var session = Seasons();
        string shown = session.Run("show");
        Assert.Contains("1. SEASON 1 | Harbor Police - S01E01 - Night Shift | Harbor Police - S01E02 - Low Tide | Harbor Police - S01E03 - Dry Dock", shown);
        Assert.Contains("2. SEASON 2 | Harbor Police - S02E01 - New Captain | Harbor Police - S02E02 - Fog Bank", shown);

        SearchThenSort(session, "fog", "1. SEASON 2 | Harbor Police - S02E02 - Fog Bank",
            "Descending", "1. SEASON 1 | Harbor Police - S01E03 - Dry Dock | Harbor Police - S01E02 - Low Tide");
    }

    [Fact]
    public void EpisodePlaysWithNextPreviousAndResume()
    {
        var session = Seasons();
        Assert.Contains(Address("series", "50112.mkv"), session.Run("click Low Tide"));
        Assert.Contains(Address("series", "50113.mkv"), session.Run("call GameController.PlayNextVideo"));
        Assert.Contains("Dry Dock", session.Run("print Seriesname_OnVlcPanel"));
        float played = Player.Position;
        Assert.Contains(Address("series", "50112.mkv"), session.Run("call GameController.PlayPreviousVideo"));

        session.Run("click Dry Dock");
        Assert.Contains("objResumePopup", session.Run("show"));
        Assert.Contains("Dry Dock", session.Run("print PopupMovieText"));
        Assert.Contains(Address("series", "50113.mkv"), session.Run("call GameController.SetRecentWatchTime 1"));
        Assert.True(Player.Position >= played);
    }

    [Fact]
    public void SeriesWithoutEpisodesSaysNoEpisodeFound()
    {
        var session = SeriesRows();
        session.Run("click Coming Soon");
        session.Until("panels: SeriesInfoPanel");
        string seen = session.Run("click PlayButton") + session.Until("toast: NO EPISODE FOUND");
        Assert.DoesNotContain("UMP_Mov plays", seen);
    }

    [Fact]
    public void PickingATrackFromEachListSetsThePlayersTrack()
    {
        var session = PlayingZeroHour();
        session.Run("call ScreenHandler.CreateSubtitleAudioTrackList");
        string shown = session.Run("show").Replace("\r", "");
        Assert.Contains("list SubtitleList_Parent:\n  1. Disable\n  2. Track 1\nlist AudioList_Parent:\n  1. Disable\n  2. Track 1\n", shown);

        session.Run("click Track 1 1");
        Assert.Equal("Track 1", Player.SpuTrack.Name);
        session.Run("click Disable 2");
        Assert.Equal("Disable", Player.AudioTrack.Name);
    }
}
