/*
 * A scroll-list adapter that shows movies, series or episodes through one poster prefab. One of
 * the three Init overloads picks which array is shown and clears the other two.
 * OnItemCountChangeRequested then sets how many items the list holds. Each views holder is built
 * from itemPrefab and filled by UpdateViewsHolder with the array element at its ItemIndex.
 */
using System;
using UnityEngine;
using frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter;
using frame8.ScrollRectItemsAdapter.IPTVScroolView_LiveCategory;

namespace frame8.ScrollRectItemsAdapter
{
    public enum TypeOfChannels
    {
        MOVIE,
        SERIES,
        EPISODE
    }

    public class IPTVScroolView_MovieCategory : SRIA<MyParams, MyItemViewsHolder>
    {
        AvailableChannel[] mMovies;
        AvailableChannel_Stream[] mSeries;
        Episode[] mEpisodes;

        /// <summary>
        /// The other two arrays are cleared because UpdateViewsHolder uses the first non-null one
        /// in the order movies, series, episodes, so a leftover array would win over the new one.
        /// </summary>
        public void Init(AvailableChannel[] channels)
        {
            mMovies = channels;
            mSeries = null;
            mEpisodes = null;
        }

        public void Init(AvailableChannel_Stream[] channels)
        {
            mMovies = null;
            mSeries = channels;
            mEpisodes = null;
        }

        public void Init(Episode[] channels)
        {
            mMovies = null;
            mSeries = null;
            mEpisodes = channels;
        }

        /// <summary>
        /// Init does not change the item count, so this call follows it; every index up to newCount
        /// - 1 is read from the chosen array, and an index at or past its length makes
        /// UpdateViewsHolder throw.
        /// </summary>
        public void OnItemCountChangeRequested(int newCount)
        {
            ResetItems(newCount);
        }

        protected override MyItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            GameObject obj = Instantiate(_Params.itemPrefab, _Params.content);
            obj.SetActive(true);
            MyItemViewsHolder instance = new MyItemViewsHolder();
            instance.root = obj.GetComponent<RectTransform>();
            instance.moviePoster = obj.GetComponent<MoviePoster>();
            return instance;
        }

        protected override void UpdateViewsHolder(MyItemViewsHolder newOrRecycled)
        {
            if (mMovies != null)
            {
                newOrRecycled.moviePoster.Init(mMovies[newOrRecycled.ItemIndex]);
            }
            else if (mSeries != null)
            {
                newOrRecycled.moviePoster.Init(mSeries[newOrRecycled.ItemIndex]);
            }
            else
            {
                newOrRecycled.moviePoster.Init(mEpisodes[newOrRecycled.ItemIndex]);
            }
        }
    }
}

namespace frame8.ScrollRectItemsAdapter.IPTVScroolView_LiveCategory
{
    [Serializable]
    public class MyParams : BaseParams
    {
        public GameObject itemPrefab;
    }

    public class MyItemViewsHolder : BaseItemViewsHolder
    {
        public MoviePoster moviePoster;
    }
}
