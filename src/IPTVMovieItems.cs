/*
 * Fills one row of an infinity scroll grid with up to seven titles and loads their poster images,
 * caching each as a PNG file under the persistent data path. Reload clears the row's previous
 * posters. Then, for each of the seven slots, it reads the matching entry from the shared movie
 * list, or from the series list when there are no movies, and hides slots past the item total.
 * Poster loading reads the cached file when one exists for the address, and otherwise downloads
 * the image and writes it to the cache. Slot click handlers pass a slot number to ShowInfo, which
 * hands the chosen entry to the game controller.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using OneP.InfinityScrollView;
using UnityEngine;
using UnityEngine.UI;

public class IPTVMovieItems : InfinityBaseItem
{
    
    /// <summary>
    /// Placeholder sprite shown while a poster loads or when a title has none; Reload never
    /// destroys it, unlike the sprites made from downloads.
    /// </summary>
    public Sprite spriteDefault;
    /// <summary>
    /// Slot roots for the row's seven titles; slot n shows entry row*7 + n-1 and is hidden when
    /// that position reaches the item total.
    /// </summary>
    public GameObject item1;
    public GameObject item2;
    public GameObject item3;
    public GameObject item4;
    public GameObject item5;
    public GameObject item6;
    public GameObject item7;
    public Text text1;
    public Text text2;
    public Text text3;
    public Text text4;
    public Text text5;
    public Text text6;
    public Text text7;
    /// <summary>
    /// Poster images per slot; the sprites assigned here from downloads or cache files are
    /// destroyed on the next Reload.
    /// </summary>
    public Image avatar1;
    public Image avatar2;
    public Image avatar3;
    public Image avatar4;
    public Image avatar5;
    public Image avatar6;
    public Image avatar7;

    /// <summary>
    /// Binds this row to row _index of the grid, replacing whatever titles and posters it showed
    /// before.
    /// </summary>
    public override void Reload(InfinityScrollView _infinity, int _index)
    {
        base.Reload(_infinity, _index);

        // Stops poster loads still running for the earlier binding, so they cannot later set
        // sprites on slots that now show other titles.
        StopAllCoroutines();

        foreach (Image avatar in new Image[] { avatar1, avatar2, avatar3, avatar4, avatar5, avatar6, avatar7 })
        {
            // Sprites made from downloads or cache files are destroyed together with their
            // textures to free their memory; the shared default sprite is kept because every slot
            // reuses it.
            if (avatar.sprite != null && avatar.sprite != spriteDefault)
            {
                Destroy(avatar.sprite.texture);
                Destroy(avatar.sprite);
            }
            avatar.sprite = spriteDefault;
        }

        // Worked example: with 15 titles, row 2 covers entries 14 to 20, so only its first slot
        // (14 < 15) is shown and the other six are hidden.
        int intTotal = IPTVMovieInfinity.Instance.GetTotalItem();

        if (_index * 7 < intTotal)
        {
            // The movie list takes precedence and the series list is read only when there are no
            // movies, the same choice IPTVMovieInfinity.Reload makes when it sets the total.
            if (IPTVMovieInfinity.Instance.MoviesChannel.Count > 0)
            {
                text1.text = IPTVMovieInfinity.Instance.MoviesChannel[Index * 7].name;
                // Titles without an icon still get their name but keep the default sprite set
                // above.
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7].stream_icon))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7].stream_icon, avatar1));


            }
            else if (IPTVMovieInfinity.Instance.Series.Count > 0)
            {
                text1.text = IPTVMovieInfinity.Instance.Series[Index * 7].name;
                // Series entries take their poster address from cover instead of stream_icon.
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.Series[Index * 7].cover))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.Series[Index * 7].cover, avatar1));
            }

            item1.SetActive(true);
        }
        else
        {
            // A hidden slot keeps its earlier text; only its active state changes.
            item1.SetActive(false);
        }

        // The six blocks below repeat the first for slots 2 to 7, at offsets 1 to 6 from the row
        // start.
        if (_index * 7 + 1 < intTotal)
        {
            if (IPTVMovieInfinity.Instance.MoviesChannel.Count > 0)
            {
                text2.text = IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 1].name;
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 1].stream_icon))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 1].stream_icon, avatar2));
            }
            else if (IPTVMovieInfinity.Instance.Series.Count > 0)
            {
                text2.text = IPTVMovieInfinity.Instance.Series[Index * 7 + 1].name;
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.Series[Index * 7 + 1].cover))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.Series[Index * 7 + 1].cover, avatar2));
            }
            item2.SetActive(true);
        }
        else
        {
            item2.SetActive(false);
        }

        if (_index * 7 + 2 < intTotal)
        {
            if (IPTVMovieInfinity.Instance.MoviesChannel.Count > 0)
            {
                text3.text = IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 2].name;
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 2].stream_icon))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 2].stream_icon, avatar3));
            }
            else if (IPTVMovieInfinity.Instance.Series.Count > 0)
            {
                text3.text = IPTVMovieInfinity.Instance.Series[Index * 7 + 2].name;
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.Series[Index * 7 + 2].cover))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.Series[Index * 7 + 2].cover, avatar3));
            }

            item3.SetActive(true);
        }
        else
        {
            item3.SetActive(false);
        }

        if (_index * 7 + 3 < intTotal)
        {
            if (IPTVMovieInfinity.Instance.MoviesChannel.Count > 0)
            {
                text4.text = IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 3].name;
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 3].stream_icon))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 3].stream_icon, avatar4));
            }
            else if (IPTVMovieInfinity.Instance.Series.Count > 0)
            {
                text4.text = IPTVMovieInfinity.Instance.Series[Index * 7 + 3].name;
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.Series[Index * 7 + 3].cover))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.Series[Index * 7 + 3].cover, avatar4));
            }

            item4.SetActive(true);
        }
        else
        {
            item4.SetActive(false);
        }

        if (_index * 7 + 4 < intTotal)
        {
            if (IPTVMovieInfinity.Instance.MoviesChannel.Count > 0)
            {
                text5.text = IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 4].name;
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 4].stream_icon))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 4].stream_icon, avatar5));
            }
            else if (IPTVMovieInfinity.Instance.Series.Count > 0)
            {
                text5.text = IPTVMovieInfinity.Instance.Series[Index * 7 + 4].name;
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.Series[Index * 7 + 4].cover))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.Series[Index * 7 + 4].cover, avatar5));
            }

            item5.SetActive(true);
        }
        else
        {
            item5.SetActive(false);
        }

        if (_index * 7 + 5 < intTotal)
        {
            if (IPTVMovieInfinity.Instance.MoviesChannel.Count > 0)
            {
                text6.text = IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 5].name;
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 5].stream_icon))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 5].stream_icon, avatar6));
            }
            else if (IPTVMovieInfinity.Instance.Series.Count > 0)
            {
                text6.text = IPTVMovieInfinity.Instance.Series[Index * 7 + 5].name;
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.Series[Index * 7 + 5].cover))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.Series[Index * 7 + 5].cover, avatar6));
            }

            item6.SetActive(true);
        }
        else
        {
            item6.SetActive(false);
        }

        if (_index * 7 + 6 < intTotal)
        {
            if (IPTVMovieInfinity.Instance.MoviesChannel.Count > 0)
            {
                text7.text = IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 6].name;
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 6].stream_icon))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + 6].stream_icon, avatar7));
            }
            else if (IPTVMovieInfinity.Instance.Series.Count > 0)
            {
                text7.text = IPTVMovieInfinity.Instance.Series[Index * 7 + 6].name;
                if (!string.IsNullOrEmpty(IPTVMovieInfinity.Instance.Series[Index * 7 + 6].cover))
                    StartCoroutine(GetSprite_MoviePoster(IPTVMovieInfinity.Instance.Series[Index * 7 + 6].cover, avatar7));
            }

            item7.SetActive(true);
        }
        else
        {
            item7.SetActive(false);
        }

    }

    /// <summary>
    /// Shows the default sprite at once, then replaces it with the poster from the local cache file
    /// if one exists for the address, otherwise with the downloaded image.
    /// </summary>
    IEnumerator GetSprite_MoviePoster(string url, Image movieimg)
    {
        movieimg.sprite = spriteDefault;

        if (GetImagesFromResources(url) == false)
        {
            WWW www = new WWW(url);

            // Suspends the coroutine until the download finishes or fails.
            yield return www;

            // A sprite is made only from a response with no error and a non-empty body; otherwise
            // the default sprite stays.
            if (string.IsNullOrEmpty(www.error) && !string.IsNullOrEmpty(www.text))
            {
                // The sprite covers the whole texture, with its pivot at the lower left corner
                // (0,0).
                movieimg.sprite = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0, 0));
                movieimg.gameObject.SetActive(true);
                // The save coroutine writes its file before its first yield, so the PNG is on disk
                // by the time this call returns.
                StartCoroutine(SaveImageInResources(www.texture, url));
                yield return new WaitForSeconds(0.0f);
            }

            www.Dispose();
            www = null;
        }
        else
        {
            string fileName = url.Replace("/", "");
            fileName = fileName.Replace(".", "");
            fileName = fileName.Replace(":", "");
            fileName = fileName.Replace("=", "");
            fileName = fileName.Replace("?", "");
            fileName = fileName + ".png";


            byte[] bytes = File.ReadAllBytes(Application.persistentDataPath + "/" + fileName);

            Texture2D Tex2D;
            // The 50 by 50 size is only an initial value; LoadImage resizes the texture to the
            // decoded image.
            Tex2D = new Texture2D(50, 50);
            Tex2D.LoadImage(bytes);
            Tex2D.Apply();

            movieimg.sprite = Sprite.Create(Tex2D, new Rect(0, 0, Tex2D.width, Tex2D.height), new Vector2(0, 0));
            movieimg.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Reports whether a cached PNG already exists for the poster address, which decides between
    /// reading the file and downloading.
    /// </summary>
    private bool GetImagesFromResources(string fileName)
    {
        if (File.Exists(ResolvePath(fileName)) == false)
        {

            return false;
        }

        return true;
    }

    /// <summary>
    /// Encodes the texture as PNG and writes it only when no file exists for the address yet, so
    /// each address is stored once.
    /// </summary>
    private IEnumerator SaveImageInResources(Texture2D tex, string fileName)
    {
        byte[] bytes = tex.EncodeToPNG();

        if (File.Exists(ResolvePath(fileName)) == false)
        {
            //save file
            FileStream file = File.Open(ResolvePath(fileName), FileMode.Create);
            BinaryWriter binary = new BinaryWriter(file);
            binary.Write(bytes);
            binary.Close();
            file.Close();

            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Maps a poster address to its cache file by deleting the characters / . : = ? and adding
    /// .png, so addresses that differ only in those characters share one file.
    /// </summary>
    private string ResolvePath(string fileName)
    {
        fileName = fileName.Replace("/", "");
        fileName = fileName.Replace(".", "");
        fileName = fileName.Replace(":", "");
        fileName = fileName.Replace("=", "");
        fileName = fileName.Replace("?", "");

        return Application.persistentDataPath + "/" + fileName + ".png";
    }

    /// <summary>
    /// Handles a click on slot intIndex of this row: it yields once, then records the chosen entry
    /// on the game controller and asks for its details.
    /// </summary>
    IEnumerator ShowInfo(int intIndex)
    {
        yield return new WaitForSeconds(0);

        if (IPTVMovieInfinity.Instance.MoviesChannel.Count > 0)
        {
            // MovieIndex is the entry's position in the user's full movie list, found with
            // IndexOf; it is -1 when the entry is not in that list.
            GameController.Instance.MovieIndex = GameController.Instance.CurrentUserChannels.available_channele_Movie.IndexOf(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + intIndex]);
            GameController.Instance.currentAvailableChannel = IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + intIndex];
            GameController.Instance.CallMovieInfo(IPTVMovieInfinity.Instance.MoviesChannel[Index * 7 + intIndex].stream_id.ToString());
        }
        else if (IPTVMovieInfinity.Instance.Series.Count > 0)
        {
            // A series selection stores the entry before calling CallSeriesInfo, which takes no
            // argument.
            GameController.Instance.currentAvailableChannel_Stream = IPTVMovieInfinity.Instance.Series[Index * 7 + intIndex];
           GameController.Instance.CallSeriesInfo();
        }

        
        // Set after either branch, and also when both lists are empty.
        GameController.Instance.blnMore = true;
    }

    private string CreateLiveVideoURL(string streamID, string api, string extension)
    {
        string apiURL = "";

        if (GameController.Instance.CurrentUserData.server_info.server_protocol == "http")
            apiURL = "http://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID + "." + extension;
        else
            apiURL = "https://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID + "." + extension;

        return apiURL;
    }

    /// <summary>
    /// Slot click handlers: OnClickN opens the entry in slot N by passing N-1 to ShowInfo.
    /// </summary>
    public void OnClick1() {
        StartCoroutine(ShowInfo(0));
    }

    public void OnClick2()
    {
        StartCoroutine(ShowInfo(1));
    }

    public void OnClick3()
    {
        StartCoroutine(ShowInfo(2));
    }

    public void OnClick4()
    {
        StartCoroutine(ShowInfo(3));
    }

    public void OnClick5()
    {
        StartCoroutine(ShowInfo(4));
    }

    public void OnClick6()
    {
        StartCoroutine(ShowInfo(5));
    }

    public void OnClick7()
    {
        StartCoroutine(ShowInfo(6));
    }
}
