/*
 * Drives one clickable tile that one of the Init overloads binds to a movie channel, a series
 * stream or an episode, and shows its name. Movie tiles also load a poster, read from a PNG cache
 * in persistentDataPath or downloaded with UnityWebRequest and then cached. Hovering grows the
 * tile to 1.1 scale. A click hands the bound item to GameController to open movie info, series
 * info or the episode's recent-watch check. OnDisable hides the poster and clears all three
 * bindings.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Networking;
using System;

public class MoviePoster : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
{
    #region VARIABLES
    AvailableChannel channel;
    AvailableChannel_Stream Streamchannel;
    Episode episode;
    [SerializeField]
    Text movieName;
    [SerializeField]
    Image movieImage;
    bool OneTime;
    #endregion

    void Start()
    {
        
    }
    /// <summary>
    /// Only this overload loads a poster, and only when stream_icon is set; the stream and episode
    /// overloads set the name alone.
    /// </summary>
    public void Init(AvailableChannel channel)
    {
        this.channel = channel;
        movieName.text = this.channel.name;
        if (!string.IsNullOrEmpty(channel.stream_icon))
            StartCoroutine(GetSprite_MoviePoster(channel.stream_icon));
    }
    public void Init(AvailableChannel_Stream channel)
    {
        this.Streamchannel = channel;
        movieName.text = this.Streamchannel.name;
    }
    public void Init(Episode channel)
    {
        this.episode = channel;
        movieName.text = this.episode.title;

    }
    void OnEnable()
    {
        
    }

    /// <summary>
    /// Because the bindings are cleared, a re-enabled tile shows no poster and ignores clicks until
    /// Init binds it again.
    /// </summary>
    private void OnDisable()
    {
        movieImage.gameObject.SetActive(false);
        channel = null;
        Streamchannel = null;
        episode = null;
    }

    /// <summary>
    /// A null sprite is ignored, leaving the image as it was.
    /// </summary>
    public void SetMoviePoster(Sprite sp)
    {
        if (sp != null)
        {
            movieImage.sprite = sp;
            movieImage.gameObject.SetActive(true);
        }
    }

    IEnumerator GetSprite_MoviePoster(string url)
    {
        // Waits half a second before checking the cache or starting the download.
        yield return new WaitForSeconds(0.5f);
        // This class's GetImagesFromResources resolves the path itself, so the raw url is passed
        // here.
        if (!GetImagesFromResources(url))
        {
            UnityWebRequest www = UnityWebRequestTexture.GetTexture(url);
            yield return www.SendWebRequest();
            if (!www.isNetworkError && !www.isHttpError)
            {
                Texture2D texture = DownloadHandlerTexture.GetContent(www);
                movieImage.sprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0, 0));
                movieImage.gameObject.SetActive(true);
                StartCoroutine(SaveImageInResources(((DownloadHandlerTexture)www.downloadHandler).texture, url));

            }
            www.Dispose();
            yield return new WaitForSeconds(0f);
        }
        else
        {
            string fileName = url.Replace("/", "");
            fileName = fileName.Replace(".", "");
            fileName = fileName.Replace(":", "");

            // Posters use a .png suffix while MovieInformation caches under .jpg, so the same URL
            // produces two separate cache files.
            fileName = fileName + ".png";
            byte[] dataByte = System.IO.File.ReadAllBytes(Application.persistentDataPath + "/" + fileName);
            var texture = new Texture2D(50, 50);
            texture.LoadImage(dataByte);
            texture.Apply();
            movieImage.sprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0, 0));
            movieImage.gameObject.SetActive(true);
            yield return new WaitForSeconds(0f);

        }
    }
    bool GetImagesFromResources(string fileName)
    {
        if (!System.IO.File.Exists(ResolvePath(fileName)))
        {

            return false;
        }
        return true;
    }
    IEnumerator SaveImageInResources(Texture2D tex, string fileName)
    {
        byte[] bytes = tex.EncodeToPNG();
        if (!System.IO.File.Exists(ResolvePath(fileName)))
        {
            System.IO.FileStream file = System.IO.File.Open(ResolvePath(fileName), System.IO.FileMode.OpenOrCreate);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(file);
            writer.Write(bytes);

            writer.Close();
            file.Close();


            yield return new WaitForEndOfFrame();
        }

    }
    /// <summary>
    /// Uses the same flattening as MovieInformation but with .png. It logs channel.name, which is
    /// set on the Init(AvailableChannel) path that starts the poster coroutine.
    /// </summary>
    string ResolvePath(string fileName)
    {
        Debug.Log( fileName + "  "+ channel.name);
        fileName = fileName.Replace("/", "");
        fileName = fileName.Replace(".", "");
        fileName = fileName.Replace(":", "");
        return Application.persistentDataPath + "/" + fileName + ".png";
    }

    #region PointBUTTON FUCNTION
    /// <summary>
    /// Enter enlarges the tile; exit, down and up all reset it to normal scale.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        transform.localScale = Vector3.one * 1.1f;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        transform.localScale = Vector3.one * 1f;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        transform.localScale = Vector3.one * 1f;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        transform.localScale = Vector3.one * 1f;
    }

    /// <summary>
    /// Checks the bindings in this order: movie channel, series stream, episode, and uses the first
    /// one that is not null. For a movie, MovieIndex is set from this channel's position in
    /// available_channele_Movie, so the detail panel's next and previous buttons step from here.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (channel != null)
        {
            GameController.Instance.currentAvailableChannel = null;
            GameController.Instance.MovieIndex = GameController.Instance.CurrentUserChannels.available_channele_Movie.IndexOf(channel);
            GameController.Instance.currentAvailableChannel = channel;
            GameController.Instance.CallMovieInfo(channel.stream_id.ToString());

        }
        else if (Streamchannel != null)
        {

            GameController.Instance.currentAvailableChannel_Stream = Streamchannel;
            GameController.Instance.CallSeriesInfo();
        }
        else if (episode != null)
        {
            GameController.Instance.blnOnEpisodeClick = true;
            GameController.Instance.currentEpisode = episode;
            // EpisodeIndex is the episode's position in available_episodes, or -1 if it is not
            // there.
            GameController.Instance.EpisodeIndex = GameController.Instance.CurrentUserChannels.available_episodes.IndexOf(episode);
            GameController.Instance.CheckRecentWatch("EPISODE");
        }
    }
    #endregion
    /// <summary>
    /// Same URL builder as MovieInformation.CreateLiveVideoURL: https unless server_protocol is
    /// exactly "http", with escaped credentials in the path.
    /// </summary>
    string CreateLiveVideoURL(string streamID, string api, string extension)
    {
        if (GameController.Instance.CurrentUserData.server_info.server_protocol == "http")
        {
            return "http://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID + "." + extension;
        }
        else
        {
            return "https://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID + "." + extension;
        }
    }
}
