/*
 * Fills one horizontal row of movies, series or episodes for a category. Each Init variant stores
 * the category, wires the left and right arrows to scroll the row's list view, and asks
 * GameController to fill that view with the matching channel type. The arrows, and for movies and
 * series the More button, appear only when the category holds more than seven entries.
 * OnMoreButtonClick switches from the row list to the grid panel, sorts the category by the user's
 * saved grid sort choice, and hands the sorted list to the infinite grid before reloading it.
 */
using System.Collections.Generic;
using System.Linq;
using OneP.Samples;
using UnityEngine;
using UnityEngine.UI;
using frame8.ScrollRectItemsAdapter;
using frame8.ScrollRectItemsAdapter.IPTVScroolView_LiveCategory;
using UnityEngine.Networking;

public class movieCategory : MonoBehaviour
{
    [SerializeField] private Text categoryNameTxt;

    [SerializeField] private Text categoryChannelNumberTxt;
    [SerializeField] private Transform movieListParent;

    [SerializeField] private IPTVScroolView_MovieCategory iptv;
    /// <summary>
    /// Kept so that OnMoreButtonClick can open the same category in the grid.
    /// </summary>
    Categories mCategories;
    public Button prefabLeftButton;
    public Button prefabRightButton;
    public GameObject objPrefabLeftButton;
    public GameObject objPrefabRightButton;
    public GameObject objMoreButton;

    /// <summary>
    /// Both arrows scroll relative to the item held by visible views holder 1, differing only in
    /// the last argument (-2 versus 1).
    /// </summary>
    void ScrollLeft()
    {
        iptv.SmoothScrollTo(iptv.GetItemViewsHolder(1).ItemIndex, 0.5f, 0, -2f);
    }

    void ScrollRight()
    {
        iptv.SmoothScrollTo(iptv.GetItemViewsHolder(1).ItemIndex, 0.5f, 0, 1f);
    }

    public void Init_Movie(Categories mCategories)
    {
        this.mCategories = mCategories;
        categoryNameTxt.text = mCategories.category_name;
        // Listeners are added without clearing, so each further Init on the same object adds one
        // more scroll per arrow click.
        prefabLeftButton.onClick.AddListener(ScrollLeft);
        prefabRightButton.onClick.AddListener(ScrollRight);
        GameController.Instance.OpenMovieListPanel(mCategories, iptv, TypeOfChannels.MOVIE);

        // With 7 entries the controls are hidden, and with 8 they are shown.
        if (mCategories.availableChannel.Count <= 7)
        {
            objPrefabLeftButton.SetActive(false);
            objPrefabRightButton.SetActive(false);
            objMoreButton.SetActive(false);
        }
        else
        {
            objPrefabLeftButton.SetActive(true);
            objPrefabRightButton.SetActive(true);
            objMoreButton.SetActive(true);
        }
    }

    public void Init_Series(Categories mCategories)
    {
        this.mCategories = mCategories;
        categoryNameTxt.text = mCategories.category_name;
        prefabLeftButton.onClick.AddListener(ScrollLeft);
        prefabRightButton.onClick.AddListener(ScrollRight);
        GameController.Instance.OpenMovieListPanel(mCategories, iptv, TypeOfChannels.SERIES);

        // Series rows count availableChannel_Stream rather than availableChannel.
        if (mCategories.availableChannel_Stream.Count <= 7)
        {
            objPrefabLeftButton.SetActive(false);
            objPrefabRightButton.SetActive(false);
            objMoreButton.SetActive(false);
        }
        else
        {
            objPrefabLeftButton.SetActive(true);
            objPrefabRightButton.SetActive(true);
            objMoreButton.SetActive(true);
        }
    }

    public void Init_Episode(Categories mCategories)
    {
        this.mCategories = mCategories;
        categoryNameTxt.text = mCategories.category_name;
        prefabLeftButton.onClick.AddListener(ScrollLeft);
        prefabRightButton.onClick.AddListener(ScrollRight);
        GameController.Instance.OpenMovieListPanel(mCategories, iptv, TypeOfChannels.EPISODE);

        if (mCategories.availableEpisode.Count <= 7)
        {
            objPrefabLeftButton.SetActive(false);
            objPrefabRightButton.SetActive(false);
        }
        else
        {
            objPrefabLeftButton.SetActive(true);
            objPrefabRightButton.SetActive(true);
        }

        // Episode rows never offer the More button, whatever their size.
        objMoreButton.SetActive(false);
    }

    public void OnMoreButtonClick()
    {
        // Both grid lists are emptied first, so only the type chosen below reaches the grid.
        IPTVMovieInfinity.instance.MoviesChannel = new List<AvailableChannel>();
        IPTVMovieInfinity.instance.Series = new List<AvailableChannel_Stream>();
        GameController.Instance.CurrentCategories = mCategories;
        GameController.Instance.ScreenHandlerInstance.MovieListGridPanel.SetActive(true);
        GameController.Instance.ScreenHandlerInstance.MovieListPanel.SetActive(false);
        // Movies take precedence when both lists have entries. If both are empty, CategoryName is
        // left unchanged and the grid reloads empty.
        if (mCategories.availableChannel.Count > 0)
        {
            if (GameController.Instance.CurrentUserData.SortData.SortMovieGrid == "Default")
            {
                // "Default" re-reads the category with the same name from
                // CurrentUserChannels.categories_Movie and orders it by stream_id. Find returns
                // null when no category shares the name, which throws here. Any unrecognised
                // setting keeps the current order.
                mCategories.availableChannel = GameController.Instance.CurrentUserChannels.categories_Movie.Find(x =>
                        x.category_name == mCategories.category_name).availableChannel.OrderBy(o => o.stream_id)
                    .ToList();
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortMovieGrid == "Ascending")
            {
                mCategories.availableChannel = mCategories.availableChannel.OrderBy(o => o.name).ToList();
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortMovieGrid == "Descending")
            {
                mCategories.availableChannel = mCategories.availableChannel.OrderByDescending(o => o.name).ToList();
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortMovieGrid == "TopAdded")
            {
                mCategories.availableChannel = mCategories.availableChannel.OrderByDescending(o => o.added).ToList();
            }

            // Shows the category name with its entry count, for example "Action - 42".
            GameController.Instance.ScreenHandlerInstance.CategoryName.text =
                mCategories.category_name + " - " + mCategories.availableChannel.Count;
            // The grid receives the same list instance that the category now holds.
            IPTVMovieInfinity.instance.MoviesChannel = mCategories.availableChannel;
        }
        else if (mCategories.availableChannel_Stream.Count > 0)
        {
            if (GameController.Instance.CurrentUserData.SortData.SortSeriesgrid == "Default")
            {
                // Series use series_id for "Default" and last_modified for "TopAdded", mirroring
                // the movie branch.
                mCategories.availableChannel_Stream = GameController.Instance.CurrentUserChannels
                    .categories_SeriesStream.Find(x => x.category_name == mCategories.category_name)
                    .availableChannel_Stream.OrderBy(o => o.series_id).ToList();
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortSeriesgrid == "Ascending")
            {
                mCategories.availableChannel_Stream =
                    mCategories.availableChannel_Stream.OrderBy(o => o.name).ToList();
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortSeriesgrid == "Descending")
            {
                mCategories.availableChannel_Stream =
                    mCategories.availableChannel_Stream.OrderByDescending(o => o.name).ToList();
            }
            else if (GameController.Instance.CurrentUserData.SortData.SortSeriesgrid == "TopAdded")
            {
                mCategories.availableChannel_Stream = mCategories.availableChannel_Stream
                    .OrderByDescending(o => o.last_modified).ToList();
            }

            GameController.Instance.ScreenHandlerInstance.CategoryName.text =
                mCategories.category_name + " - " + mCategories.availableChannel_Stream.Count;
            IPTVMovieInfinity.instance.Series = mCategories.availableChannel_Stream;
        }

        // Reload rebuilds the grid from whichever list was filled above.
        IPTVMovieInfinity.instance.Reload();
    }
}
