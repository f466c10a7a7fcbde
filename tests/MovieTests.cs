/*
 * End-to-end tests drive the movie and series screens the way a user would, through UserRun. Text
 * commands such as click, type, call, print and show go to the program's host, and Until runs
 * frames until the expected text is printed or shown. Helpers build state in steps: MovieRows logs
 * in and shows the movie rows, MovieInfo opens one poster's info panel from there, and
 * PlayingZeroHour then presses play. Each test starts from a fresh copy of the saved login in its
 * own data folder. Shown lists are compared as text, with numbered rows and cells joined by " | ".
 * A few tests reach scene objects directly to change data or read the player's position and
 * tracks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Xunit.Sdk;

public class MovieTests
{
    static string Address(string kind, string file)
    {
        return "UMP_Mov plays http://127.0.0.1:" + UserRun.Server.Port + "/" + kind + "/demo/demo123/" + file;
    }

    /// <summary>
    /// Returns a logged-in user on the movie rows. The wait for Drama's first cell means the rows
    /// have been built at least as far as the second category.
    /// </summary>
    static UserRun MovieRows()
    {
        var user = UserRun.LoggedIn();
        user.Run("call ScreenHandler.Call_CreateMovieListbyCategory");
        user.Until("Drama | Quiet Rooms");
        return user;
    }

    /// <summary>
    /// The movie title is passed as it stands to the click command; the helper returns once the
    /// info panel is the panel shown.
    /// </summary>
    static UserRun MovieInfo(string movie)
    {
        var user = MovieRows();
        user.Run("click " + movie);
        user.Until("panels: MovieInfoPanel");
        return user;
    }

    /// <summary>
    /// Zero Hour's stream is 1003.mp4, and the helper returns only after the player reports playing
    /// it. Next, previous, resume and track tests start from this point.
    /// </summary>
    static UserRun PlayingZeroHour()
    {
        var user = MovieInfo("Zero Hour");
        user.Run("click play_Btn");
        user.Until(Address("movie", "1003.mp4"));
        return user;
    }

    // Refreshes all data (the menu's refresh) and opens the movie rows again.
    static string RefreshedMovieRows(UserRun user, string row)
    {
        // The success message is awaited before the rows are rebuilt, so the rows come from the
        // reloaded catalogue rather than the lists held before.
        user.Run("call GameController.UpdateMovieLiveSeries");
        user.Until("Live, Movies and Series loaded successfully");
        user.Run("call ScreenHandler.Call_CreateMovieListbyCategory");
        // Returns everything seen while waiting, so callers can assert on the rebuilt rows, for
        // example that FAVOURITES is gone.
        return user.Until(row);
    }

    /// <summary>
    /// Returns a logged-in user on the series rows once the Comedy row's first cell is shown.
    /// </summary>
    static UserRun SeriesRows()
    {
        var user = UserRun.LoggedIn();
        user.Run("call ScreenHandler.Call_CreateSeriesStreambyCategory");
        user.Until("Comedy | Office Hours");
        return user;
    }

    /// <summary>
    /// Opens Harbor Police and asks for its season list. The wait for SEASON 2 means both season
    /// rows exist before the helper returns.
    /// </summary>
    static UserRun Seasons()
    {
        var user = SeriesRows();
        user.Run("click Harbor Police");
        user.Until("panels: SeriesInfoPanel");
        user.Run("call GameController.CallSeasonList true");
        user.Until("SEASON 2 |");
        return user;
    }

    // Searches the rows shown for text (the rows then found shown), then clears the search and sorts them.
    static void SearchThenSort(UserRun user, string text, string found, string order, string sorted)
    {
        // The text is typed into the field first, and then ScreenHandler.MovieSearch is called on
        // it.
        user.Run("type InputFieldMovie " + text, "call ScreenHandler.MovieSearch");
        user.Until(found);
        // A type command with no text empties the field before sorting, so the sort covers every
        // row, not only the found ones. In SeriesRowsSearchAndSort, Coming Soon is back beside
        // Office Hours after the sort.
        user.Run("type InputFieldMovie", "call ScreenHandler.SortCategoryChannelsMoviesSeries " + order);
        user.Until(sorted);
    }

    // The texts of the owner's fields, as print shows them, joined with " | ".
    static string Printed(UserRun user, string owner, string fields)
    {
        // Each name is printed as owner.field and trimmed of the line break Run appends. For
        // example, fields "MovieName Genre" on Zero Hour's info gives "Zero Hour | Action".
        return string.Join(" | ", fields.Split(' ').Select(f => user.Run("print " + owner + "." + f).Trim()));
    }

    /// <summary>
    /// Checks the condition, then lets 0.1 s of program time run through a wait command, and throws
    /// once 20 s of real time have passed. Tests use it for state that can only be read from scene
    /// objects, not from shown text.
    /// </summary>
    static void Eventually(UserRun user, Func<bool> condition)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.Elapsed.TotalSeconds > 20)
                throw new XunitException("condition not met within 20 s");
            user.Run("wait 0.1");
        }
    }

    /// <summary>
    /// The scene's movie player, read directly for its position and its subtitle and audio tracks.
    /// </summary>
    static UniversalMediaPlayer Player => Scene.Get<GameController>().UMP_Mov;

    static IPTVMovieInfinity Grid => Scene.Get<IPTVMovieInfinity>();

    // Opens the first row's grid; returns the grid's first row once its first poster is shown.
    static IPTVMovieItems GridRow(UserRun user)
    {
        user.Run("click More");
        // Child 0 of the scroll content is the grid's first row; in the Action grid it holds seven
        // movies, from Steel Horizon to Fast Lane.
        var row = Grid.verticleScroll.content.GetChild(0).GetComponent<IPTVMovieItems>();
        // The first poster starts as spriteDefault, so this wait means its image has loaded before
        // the row is returned. The two grid-row tests depend on that sprite being there.
        Eventually(user, () => row.avatar1.sprite != row.spriteDefault);
        return row;
    }

    [Fact]
    public void MovieRowsShowEachCategoryWithItsPostersAndScroll()
    {
        var user = MovieRows();
        string shown = user.Run("show");
        // Action's row ends in a More cell, while Drama's row, with three movies, ends at its last
        // title, as the trailing \n checks. Carriage returns are dropped so the check holds on
        // either line ending.
        Assert.Contains("1. Action | Steel Horizon | Red Canyon | Zero Hour | Blackout Run | Iron Tide | Last Signal | Fast Lane | Harbor Strike | More", shown);
        Assert.Contains("2. Drama | Quiet Rooms | Autumn Letters | The Long Road Home\n", shown.Replace("\r", ""));

        // The parent of the first category's first poster is the RectTransform that scrolls. The
        // right button moves its x below zero, and the left button must bring it back to exactly
        // 0.
        var row = (RectTransform)Scene.Get<ScreenHandler>().MovieList_Parent_category.GetChild(0).GetComponentInChildren<MoviePoster>().transform.parent;
        user.Run("click prefabRightButton");
        Assert.True(row.anchoredPosition.x < 0);
        user.Run("click prefabLeftButton");
        Assert.Equal(0, row.anchoredPosition.x);
    }

    [Theory]
    [InlineData("canyon", "Action | Red Canyon | More")]
    [InlineData("nothing like it", "list MovieList_Parent_category: (empty)")]
    public void MovieSearchKeepsTheMatchingRows(string text, string rows)
    {
        var user = MovieRows();
        user.Run("type InputFieldMovie " + text, "call ScreenHandler.MovieSearch");
        user.Until(rows);
        // print adds (hidden) after a hidden object's text, so the no-record message must be
        // visible only when nothing matched, as with "nothing like it".
        string noRecord = rows.Contains("empty") ? "NO RECORD FOUND" : "NO RECORD FOUND (hidden)";
        Eventually(user, () => user.Run("print MNoRecordFound").Trim() == noRecord);
        // Even after a short wait, no Drama row may come back once the search has kept only the
        // matching rows.
        Assert.DoesNotContain("Drama", user.Run("wait 0.3", "show"));
    }

    [Theory]
    [InlineData("Default", "Action | Steel Horizon | Red Canyon | Zero Hour")]
    [InlineData("Ascending", "Action | Blackout Run | Fast Lane | Harbor Strike")]
    [InlineData("Descending", "Action | Zero Hour | Steel Horizon | Red Canyon")]
    [InlineData("TopAdded", "Action | Zero Hour | Fast Lane | Steel Horizon")]
    public void MovieRowsSortInEachOrder(string order, string row)
    {
        var user = MovieRows();
        // Sorting Descending first, and waiting for it, means every case starts from a changed
        // order. Default must then restore the first order rather than pass by leaving the rows
        // alone.
        user.Run("call ScreenHandler.SortCategoryChannelsMoviesSeries Descending");
        user.Until("Action | Zero Hour | Steel Horizon | Red Canyon");
        user.Run("call ScreenHandler.SortCategoryChannelsMoviesSeries " + order);
        user.Until(row);
    }

    [Fact]
    public void MoreShowsTheCategoryGridWithSearchSortAndBack()
    {
        var user = MovieRows();
        user.Run("click More");
        // Grid rows hold seven movies, so Action's eight movies fill one row and leave Harbor
        // Strike alone on a second. CategoryName shows that count as Action - 8.
        Assert.Contains("1. Steel Horizon | Red Canyon | Zero Hour | Blackout Run | Iron Tide | Last Signal | Fast Lane\n  2. Harbor Strike", user.Run("show").Replace("\r", ""));
        Assert.Contains("Action - 8", user.Run("print CategoryName"));

        user.Run("call ScreenHandler.ShowHideGridSearchBox", "type InputFieldGrid lane", "call ScreenHandler.ShowHideGridSearchBoxClearIcon");
        Assert.Contains("list content:\n  1. Fast Lane\n", user.Run("show").Replace("\r", ""));
        user.Run("type InputFieldGrid nothing like it", "call ScreenHandler.ShowHideGridSearchBoxClearIcon");
        Assert.Equal("NO RECORD FOUND", user.Run("print GridNorecordFound").Trim());

        // Clearing the field, updating the clear icon and closing the box must hide the no-record
        // text before the sort is checked on the whole grid.
        user.Run("call ScreenHandler.ClearInputFieldGrid", "call ScreenHandler.ShowHideGridSearchBoxClearIcon", "call ScreenHandler.ShowHideGridSearchBox");
        Assert.Contains("(hidden)", user.Run("print GridNorecordFound"));
        user.Run("call ScreenHandler.SortCategoryChannelsMoviesSeries Ascending");
        Assert.Contains("1. Blackout Run | Fast Lane | Harbor Strike | Iron Tide", user.Run("show"));

        user.Run("call ScreenHandler.BackFromGridPanel");
        Assert.Contains("panels: MovieList,", user.Until("1. Action | Steel Horizon | Red Canyon"));
        // After going back and pressing More again, the grid must still be sorted Ascending, so
        // the sort chosen in the grid outlasts leaving it.
        user.Run("click More");
        Assert.Contains("1. Blackout Run | Fast Lane | Harbor Strike | Iron Tide", user.Run("show"));
    }

    [Fact]
    public void MorePressedAgainKeepsTheCategorysMovies()
    {
        var user = MovieRows();
        user.Run("click More");
        // More pressed once more
        Scene.Get<ScreenHandler>().MovieList_Parent_category.GetChild(0).GetComponent<movieCategory>().OnMoreButtonClick();
        // The wait lets a frame run before show; the grid must still begin with the Action movies
        // it showed after the first press.
        Assert.Contains("1. Steel Horizon | Red Canyon | Zero Hour", user.Run("wait 0.1", "show"));
    }

    [Fact]
    public void GridRowShownAgainForAMovieWithoutPosterShowsTheDefault()
    {
        var user = MovieRows();
        IPTVMovieItems row = GridRow(user);
        // Index 7 is Harbor Strike, the eighth Action movie. With its stream_icon emptied, reusing
        // the row as row 1 must show that title with the default sprite, not the poster the row
        // held before.
        Grid.MoviesChannel[7].stream_icon = "";
        row.Reload(Grid.verticleScroll, 1);   // the row reused for the next one, as a scroll does
        Assert.Equal("Harbor Strike", row.text1.text);
        Assert.Equal(row.spriteDefault, row.avatar1.sprite);
    }

    [Fact]
    public void GridRowShownAgainReleasesThePostersItShowed()
    {
        var user = MovieRows();
        Sprite shown = GridRow(user).avatar1.sprite;
        Texture2D image = shown.texture;
        Grid.verticleScroll.InternalReload();
        user.Run("wait 0.1");
        // Unity's == reports a destroyed object as null, so this passes only if the reload
        // destroyed both the sprite and its texture. The wait lets the destruction happen at the
        // end of a frame.
        Assert.True(shown == null && image == null);
    }

    [Fact]
    public void GridPosterAnsweredWithAnErrorIsNeitherShownNorSaved()
    {
        var user = MovieRows();
        Scene.Get<GameController>().CurrentUserChannels.categories_Movie.Find(c => c.category_name == "Action").availableChannel[0].stream_icon =
            "http://127.0.0.1:" + UserRun.Server.Port + "/images/missing.jpg";
        user.Run("click More", "wait 1");
        IPTVMovieItems row = Grid.verticleScroll.content.GetChild(0).GetComponent<IPTVMovieItems>();
        Assert.Equal(row.spriteDefault, row.avatar1.sprite);
        // No file with missing in its name may be left in the user's data folder, so a failed
        // download is not saved.
        Assert.Empty(System.IO.Directory.GetFiles(user.Data, "*missing*"));
    }

    [Fact]
    public void InfoOpenedFromARowAfterTheGridGoesBackToTheRows()
    {
        var user = MovieRows();
        user.Run("click More", "click Fast Lane");
        user.Until("panels: MovieInfoPanel");
        user.Run("call ScreenHandler.BackFromInfoPanel");
        Assert.Contains("MovieListGrid", user.Run("show"));
        user.Run("call ScreenHandler.BackFromGridPanel");
        user.Until("1. Action | Steel Horizon");

        // Info opened from the grid went back to the grid first. Info opened from a row now must
        // go straight back to the rows, with no grid shown.
        user.Run("click Zero Hour");
        user.Until("panels: MovieInfoPanel");
        user.Run("call ScreenHandler.BackFromInfoPanel");
        Assert.DoesNotContain("MovieListGrid", user.Until("1. Action | Steel Horizon"));
    }

    [Fact]
    public void PosterOpensTheMovieInfo()
    {
        var user = MovieInfo("Zero Hour");
        Assert.Equal("Zero Hour | A bomb squad has one night to save the city. | Kim Park | 02:01:00 | 2023-03-03 | Action | Eva Stone, Raj Mehta",
            Printed(user, "MovieInformation", "MovieName Description DirectedBy Duration Releasedate Genre StarCast"));
        // The third rating image must show a full star and the fourth a half star.
        Assert.Equal("fullstar", Scene.Find("MovieRating3").GetComponent<Image>().sprite.name);
        Assert.Equal("halfStar", Scene.Find("MovieRating4").GetComponent<Image>().sprite.name);
        Image cover = Scene.Find("MovieInformation.movieImage").GetComponent<Image>(), backdrop = Scene.Find("MovieInformation.backdropImage").GetComponent<Image>();
        // The cover and backdrop can arrive after the text, so the test waits until the cover is
        // no longer blankMovieImg and a backdrop sprite exists.
        Eventually(user, () => cover.sprite.name != "blankMovieImg" && backdrop.sprite != null);
    }

    [Fact]
    public void MovieWithACoverButNoMovieImageShowsTheCover()
    {
        MovieInfo("Zero Hour");
        GameController game = Scene.Get<GameController>();
        // With movie_image emptied, calling the success handler again redraws the panel from the
        // changed data. Both the info panel's image and the player panel's image must stay active.
        game.currentMovieInfo.info.movie_image = "";
        game.Call_MovieInfoGetSuccesFully();
        Assert.True(Scene.Find("MovieInformation.movieImage").activeSelf && Scene.Find("MovieInformation.movieImage_OnVlcPanel").activeSelf);
    }

    [Fact]
    public void FavouriteMovieIsAddedToAndRemovedFromTheFavouritesRow()
    {
        var user = MovieInfo("Zero Hour");
        user.Run("click AddToFavBtn", "call ScreenHandler.BackFromInfoPanel");
        // The favourites row is placed first, ahead of Action.
        user.Until("1. FAVOURITES | Zero Hour");

        user.Run("click Zero Hour 1");
        user.Until("panels: MovieInfoPanel");
        user.Run("click RemoveToFavBtn", "call ScreenHandler.BackFromInfoPanel");
        Assert.DoesNotContain("FAVOURITES", user.Until("1. Action"));
    }

    [Fact]
    public void FavouriteMovieIsKeptAfterARefreshAndStaysRemoved()
    {
        var user = MovieInfo("Zero Hour");
        user.Run("click AddToFavBtn");
        RefreshedMovieRows(user, "1. FAVOURITES | Zero Hour");

        user.Run("click Zero Hour 2");
        user.Until("panels: MovieInfoPanel");
        // After the refresh, the info panel must still treat the movie as a favourite, so its add
        // button is hidden.
        Assert.Contains("(hidden)", user.Run("print MovieInformation.AddToFavBtn"));
        user.Run("click RemoveToFavBtn");
        Assert.DoesNotContain("FAVOURITES", RefreshedMovieRows(user, "1. Action"));
    }

    [Fact]
    public void FavouriteMoviePlayedAfterARefreshHasItsNeighbours()
    {
        var user = MovieInfo("Zero Hour");
        user.Run("click AddToFavBtn");
        RefreshedMovieRows(user, "1. FAVOURITES | Zero Hour");
        user.Run("click Zero Hour 1");
        user.Until("panels: MovieInfoPanel");
        user.Run("click play_Btn");
        user.Until(Address("movie", "1003.mp4"));

        // Next must give 1004.mp4, the same neighbour as from the Action row, even though the
        // favourites row holds only Zero Hour.
        user.Run("call GameController.PlayNextVideo");
        user.Until(Address("movie", "1004.mp4"));
    }

    [Fact]
    public void PlayPlaysTheMovieAndNextAndPreviousItsNeighbours()
    {
        var user = PlayingZeroHour();
        Assert.Contains("Zero Hour", user.Run("print moviename_OnVlcPanel"));

        user.Run("call GameController.PlayNextVideo");
        user.Until(Address("movie", "1004.mp4"));
        user.Run("call GameController.PlayPreviousVideo");
        user.Until(Address("movie", "1003.mp4"));
    }

    [Fact]
    public void MovieOfAUserWithoutStoredFavouritesPlaysAndGoesBack()
    {
        var saved = UserRun.LoggedIn();
        // Deleting FAVDATA.bin from a copy of the saved login and logging in on a new run over
        // that folder gives a user whose favourites were never stored.
        File.Delete(Path.Combine(saved.Data, "FAVDATA.bin"));
        var user = new UserRun(true, saved.Data);
        user.LoginClient("demo", "demo123");
        user.Until("loader: hidden");
        user.Run("call ScreenHandler.Call_CreateMovieListbyCategory");
        user.Until("Drama | Quiet Rooms");
        user.Run("click Zero Hour");
        user.Until("panels: MovieInfoPanel");
        user.Run("click play_Btn");
        user.Until(Address("movie", "1003.mp4"));
        // Going back from the player must leave it stopped on the same stream, shown as 1003.mp4
        // (stopped).
        Assert.Contains("1003.mp4 (stopped)", user.Run("wait 1", "click BACK", "show"));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(0)]
    public void MoviePlayedBeforeAsksToResumeOrStartOver(int resume)
    {
        var user = PlayingZeroHour();
        user.Run("wait 2");
        // Position after two seconds of play, compared later with the position after the resume
        // choice.
        float played = Player.Position;
        string shown = user.Run("click BACK", "show");
        Assert.DoesNotContain("VideoPanel_movie_UMP", shown);
        Assert.Contains("1003.mp4 (stopped)", shown);

        user.Run("click play_Btn");
        Assert.Contains("objResumePopup", user.Run("show"));
        Assert.Contains("Zero Hour", user.Run("print PopupMovieText"));
        // Choosing 1 resumes, so the position must end at or past played. Choosing 0 starts over,
        // so the position must end before played.
        user.Run("call GameController.SetRecentWatchTime " + resume);
        user.Until(Address("movie", "1003.mp4"));
        Assert.Equal(resume == 1, Player.Position >= played);
    }

    [Fact]
    public void SeriesRowsSearchAndSort()
    {
        var user = SeriesRows();
        // The series rows are Crime, with one series, then Comedy, with two.
        Assert.Contains("1. Crime | Harbor Police\n  2. Comedy | Office Hours | Coming Soon\n", user.Run("show").Replace("\r", ""));

        SearchThenSort(user, "office", "1. Comedy | Office Hours", "Ascending", "2. Comedy | Coming Soon | Office Hours");
    }

    [Fact]
    public void SeriesOpensItsInfoAndBecomesAFavourite()
    {
        var user = SeriesRows();
        user.Run("click Harbor Police");
        user.Until("panels: SeriesInfoPanel");
        Assert.Equal("Harbor Police | Detectives patrol a busy port town. | Ruth Beck | Ida West, Ken Ward | Crime, Drama | 2022-09-01 | 8.2",
            Printed(user, "SeriesInformation", "SeriesName Description DirectedBy StarCast Genre Releasedate Rating"));

        user.Run("click AddToFavBtn", "call ScreenHandler.BackFromInfoPanel");
        user.Until("1. FAVOURITES | Harbor Police");
    }

    [Fact]
    public void SeasonListShowsARowOfEpisodesPerSeasonWithSearchAndSort()
    {
        var user = Seasons();
        string shown = user.Run("show");
        // Each season is a row titled SEASON n, and its episodes are named series - SxxEyy -
        // title.
        Assert.Contains("1. SEASON 1 | Harbor Police - S01E01 - Night Shift | Harbor Police - S01E02 - Low Tide | Harbor Police - S01E03 - Dry Dock", shown);
        Assert.Contains("2. SEASON 2 | Harbor Police - S02E01 - New Captain | Harbor Police - S02E02 - Fog Bank", shown);

        // Descending puts episodes in reverse number order, so S01E03 Dry Dock comes before S01E02
        // Low Tide.
        SearchThenSort(user, "fog", "1. SEASON 2 | Harbor Police - S02E02 - Fog Bank",
            "Descending", "1. SEASON 1 | Harbor Police - S01E03 - Dry Dock | Harbor Police - S01E02 - Low Tide");
    }

    [Fact]
    public void EpisodePlaysWithNextPreviousAndResume()
    {
        var user = Seasons();
        // Clicking an episode starts it at once, so the command's own output already holds the
        // play line. Low Tide is 50112.mkv, and next gives Dry Dock's 50113.mkv.
        Assert.Contains(Address("series", "50112.mkv"), user.Run("click Low Tide"));
        Assert.Contains(Address("series", "50113.mkv"), user.Run("call GameController.PlayNextVideo"));
        Assert.Contains("Dry Dock", user.Run("print Seriesname_OnVlcPanel"));
        // Position while Dry Dock plays; after going back and choosing resume, the player must
        // stand at or past it.
        float played = Player.Position;
        Assert.Contains(Address("series", "50112.mkv"), user.Run("call GameController.PlayPreviousVideo"));

        user.Run("click BACK", "click Dry Dock");
        Assert.Contains("objResumePopup", user.Run("show"));
        Assert.Contains("Dry Dock", user.Run("print PopupMovieText"));
        Assert.Contains(Address("series", "50113.mkv"), user.Run("call GameController.SetRecentWatchTime 1"));
        Assert.True(Player.Position >= played);
    }

    [Fact]
    public void PosterShownForASeriesThenReusedForAnEpisodeOpensTheEpisode()
    {
        var user = Seasons();
        GameController game = Scene.Get<GameController>();
        MoviePoster poster = Scene.Get<ScreenHandler>().MovieList_Parent_category.GetChild(0).GetComponentInChildren<MoviePoster>();
        // The same poster is set up for the series, switched off and on, then set up for the Low
        // Tide episode. The click must then play that episode's stream.
        poster.Init(game.currentAvailableChannel_Stream);   // shown for the series, then recycled for an episode
        poster.gameObject.SetActive(false);
        poster.gameObject.SetActive(true);
        poster.Init(game.CurrentUserChannels.available_episodes.First(e => e.title.EndsWith("Low Tide")));
        Assert.Contains(Address("series", "50112.mkv"), user.Run("click Low Tide"));
    }

    [Fact]
    public void SeriesWithoutEpisodesSaysNoEpisodeFound()
    {
        var user = SeriesRows();
        user.Run("click Coming Soon");
        user.Until("panels: SeriesInfoPanel");
        // Keeps both the click's output and everything seen until the toast, so the check covers
        // any play line printed in between.
        string seen = user.Run("click PlayButton") + user.Until("toast: NO EPISODE FOUND");
        Assert.DoesNotContain("UMP_Mov plays", seen);
    }

    [Fact]
    public void PickingATrackFromEachListSetsThePlayersTrack()
    {
        var user = PlayingZeroHour();
        user.Run("call ScreenHandler.CreateSubtitleAudioTrackList");
        string shown = user.Run("show").Replace("\r", "");
        // Each list begins with Disable, followed by the playing stream's tracks, here one
        // subtitle track and one audio track.
        Assert.Contains("list SubtitleList_Parent:\n  1. Disable\n  2. Track 1\nlist AudioList_Parent:\n  1. Disable\n  2. Track 1\n", shown);

        // The number after a label picks among same-named items in the order shown: 1 is the
        // subtitle list and 2 the audio list. Picking Track 1, then Disable, then Track 1 again
        // must leave Track 1 as the subtitle track, marked [on].
        user.Run("click Track 1 1", "click Disable 1", "click Track 1 1");
        Assert.Equal("Track 1", Player.SpuTrack.Name);
        Assert.Contains("1. Disable\n  2. Track 1 [on]\nlist AudioList_Parent", user.Run("show").Replace("\r", ""));
        user.Run("click Disable 2");
        Assert.Equal("Disable", Player.AudioTrack.Name);
    }
}
