/*
 * Keeps the movie and series lists that grid rows read, and sizes a vertical infinity scroll view
 * to show them seven per row. Reload counts the movie list when it has entries, otherwise the
 * series list, stores that count as the item total, sets both scrollbars to 1 and sets up the row
 * count.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IPTVMovieInfinity : OneP.Samples.SingletonMono<IPTVMovieInfinity>
{
    private int totalItem = 100;
    public OneP.InfinityScrollView.InfinityScrollView verticleScroll;

    public List<AvailableChannel> MoviesChannel = new List<AvailableChannel>();
    public List<AvailableChannel_Stream> Series = new List<AvailableChannel_Stream>();

    public int GetTotalItem()
    {
        return totalItem;
    }

    void Start()
    {
        
    }

    public void Reload()
    {
        int movies = 0;

        if (MoviesChannel.Count > 0)
        {
            movies = MoviesChannel.Count;
        }
        else if (Series.Count > 0)
        {
            movies = Series.Count;
        }

        if (movies < 0)
        {
            movies = 100;
        }

        totalItem = movies;

        Scrollbar scrollBar = verticleScroll.gameObject.GetComponent<ScrollRect>().horizontalScrollbar;
        if (scrollBar != null)
            scrollBar.value = 1;

        scrollBar = verticleScroll.gameObject.GetComponent<ScrollRect>().verticalScrollbar;
        if (scrollBar != null)
            scrollBar.value = 1;

        // Rounds up to whole rows: 15 titles give 2 full rows plus one partial row, so 3.
        int indexes = movies / 7;
        indexes = indexes + (movies % 7 > 0 ? 1 : 0);
        verticleScroll.Setup(indexes);

        if (movies/7 > 0)
          verticleScroll.InternalReload();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
