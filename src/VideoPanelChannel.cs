/*
 * Drives one live-channel entry: it shows the channel's name and icon, starts that channel on the
 * shared GameController player when clicked, steps to neighbouring channels, and fills the
 * now/next programme labels and progress slider. Init binds the entry to a channel and loads its
 * icon, either from a PNG cached under persistentDataPath or by download, which is then scaled and
 * cached. Click, next and previous all set GameController.channelIndex against
 * CurrentCategories.availableChannel, build the stream URL and run SetEpg for the new channel.
 * StartEpgPrcess starts a once-per-second tick that advances the slider and reloads the guide when
 * the current programme ends.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class VideoPanelChannel : MonoBehaviour
{
    /// <summary>
    /// Backing field for Play. It is serialized, so its inspector value is not passed through the
    /// setter's visual updates.
    /// </summary>
    [SerializeField] private bool play;
    [SerializeField] private GameObject playBtn;
    private AvailableChannel mChannel;
    [SerializeField] private Text Name;
    [SerializeField] private Image Img;
    [SerializeField] private Font[] fonts;
    private bool blnMute;

    /// <summary>
    /// Setting true marks this entry as the playing one: playBtn is shown, the entry's button stops
    /// taking clicks and the name switches to fonts[1]. Setting false restores fonts[0]. fonts
    /// needs at least two entries.
    /// </summary>
    public bool Play
    {
        get => play; set
        {
            play = value; playBtn.SetActive(play);
            GetComponent<Button>().interactable = !play;

            if (play)
            {
                Name.font = fonts[1];
            }
            else
            {
                Name.font = fonts[0];
            }
        }
    }

    public void Init(AvailableChannel channel)
    {
        // Clearing first means that re-initialising the same entry with another channel leaves
        // exactly one SetVideo handler.
        GetComponent<Button>().onClick.RemoveAllListeners();
        mChannel = channel;
        Name.text = channel.name;

        // With no icon URL, Img keeps whatever sprite it already had, which may be one from an
        // earlier Init.
        if (!string.IsNullOrEmpty(mChannel.stream_icon))
        {
            StartCoroutine(GetSprite(mChannel.stream_icon));
        }

        GetComponent<Button>().onClick.AddListener(SetVideo);
    }

    /// <summary>
    /// Click handler that shows the live image and hides the error text before playback starts.
    /// </summary>
    private void SetVideo()
    {
        GameController.Instance.UIControllerInstance.InnerCircleRawImageLive.SetActive(true);
        GameController.Instance.UIControllerInstance.ErrorTextLive.SetActive(false);
        // IndexOf gives -1 when the channel is not in the current category. A later
        // PlayNextChannel then moves from -1 to 0.
        GameController.Instance.channelIndex =
            GameController.Instance.CurrentCategories.availableChannel.IndexOf(mChannel);
        // Cancels a PlayVideo or SetEpg still pending from an earlier click, and also any icon
        // load still running on this entry. It does not cancel the InvokeRepeating started by
        // StartEpgPrcess.
        StopAllCoroutines();
        GameController.Instance.UMP_Live.blnStopFromChannel = true;
        StartCoroutine(PlayVideo());
        StartCoroutine(SetEpg(mChannel));
    }

    IEnumerator PlayVideo()
    {
        // The path is set and playback started only after the current frame has finished
        // rendering.
        yield return new WaitForEndOfFrame();
        GameController.Instance.UMP_Live.Path = CreateLiveVideoURL(mChannel.stream_id.ToString(), "live");
        LiveVideoPanel.Instance.CheckCurrentPlayChannel(gameObject);
        GameController.Instance.UMP_Live.Play();
    }

    /// <summary>
    /// Steps forward and undoes the increment at the end of the list. Example: with 5 channels and
    /// index 4, the index becomes 5, 5 &gt; 5 fails, and it returns to 4.
    /// </summary>
    public void PlayNextChannel()
    {
        GameController.Instance.channelIndex++;
        if (GameController.Instance.CurrentCategories.availableChannel.Count > GameController.Instance.channelIndex)
        {
            mChannel = GameController.Instance.CurrentCategories.availableChannel[GameController.Instance.channelIndex];
            SetNextVideo();
        }
        else
        {
            GameController.Instance.channelIndex--;
        }
    }

    /// <summary>
    /// Steps back and undoes the decrement below zero. Example: index 0 becomes -1 and is restored
    /// to 0, so nothing plays.
    /// </summary>
    public void PlayPreviousChannel()
    {
        GameController.Instance.channelIndex--;
        if (GameController.Instance.channelIndex < 0)
        {
            GameController.Instance.channelIndex++;
        }
        else
        {
            mChannel = GameController.Instance.CurrentCategories.availableChannel[GameController.Instance.channelIndex];
            SetNextVideo();
        }
    }

    /// <summary>
    /// Replaces this entry's mChannel with the chosen neighbour, so the entry then refers to the
    /// new channel.
    /// </summary>
    private void SetNextVideo()
    {
        // IndexOf returns the first match, so if the list holds the same channel twice the index
        // settles on the first occurrence.
        GameController.Instance.channelIndex =
            GameController.Instance.CurrentCategories.availableChannel.IndexOf(mChannel);
        StopAllCoroutines();
        // The old stream stops at once, while the new path and Play are applied only at the end of
        // the frame.
        GameController.Instance.UMP_Live.Stop();
        StartCoroutine(PlayNextVideo());
    }

    IEnumerator PlayNextVideo()
    {
        yield return new WaitForEndOfFrame();
        GameController.Instance.UIControllerInstance.InnerCircleRawImageLive.SetActive(true);
        GameController.Instance.UIControllerInstance.ErrorTextLive.SetActive(false);
        GameController.Instance.UMP_Live.Path = CreateLiveVideoURL(mChannel.stream_id.ToString(), "live");
        // LiveVideoPanel is re-initialised with the new channel here, whereas the click path only
        // calls CheckCurrentPlayChannel.
        LiveVideoPanel.Instance.Init(mChannel);
        GameController.Instance.UMP_Live.intCounter = 0;
        GameController.Instance.UMP_Live.blnStopFromChannel = true;
        GameController.Instance.UMP_Live.Play();
        StartCoroutine(SetEpg(mChannel));
    }


    /// <summary>
    /// Called once per second by InvokeRepeating. It does nothing unless an active object named
    /// VideoPanel_Live_UMP exists, because GameObject.Find only returns active objects.
    /// </summary>
    public void SetEpgSeek()
    {
        if (GameObject.Find("VideoPanel_Live_UMP"))
        {
            // The slider advances only once it is above 0. After a reset or when no programme
            // matched, it stays at 0 and never triggers a reload.
            if (GameController.Instance.UIControllerInstance.LiveSlider.value > 0)
            {
                GameController.Instance.UIControllerInstance.LiveSlider.value =
                    GameController.Instance.UIControllerInstance.LiveSlider.value + 1;
            }

            // When the elapsed seconds reach the programme length, the guide is rebuilt for the
            // channel at channelIndex. The index must then be valid, so -1 throws here.
            if (GameController.Instance.UIControllerInstance.LiveSlider.value >=
                GameController.Instance.UIControllerInstance.LiveSlider.maxValue)
            {
                mChannel = GameController.Instance.CurrentCategories.availableChannel[
                    GameController.Instance.channelIndex];
                StartCoroutine(SetEpg(mChannel));
            }
        }
    }

    /// <summary>
    /// InvokeRepeating finds SetEpgSeek by its name string, so renaming that method silently stops
    /// the tick. Each extra call adds another one-second repeat.
    /// </summary>
    public void StartEpgPrcess(AvailableChannel mChannel)
    {
        StartCoroutine(SetEpg(mChannel));
        InvokeRepeating("SetEpgSeek", 0, 1.0f);
    }

    #region Set Epg Player

    /// <summary>
    /// Scratch values shared across iterations and calls. Each holds a yyyyMMddHHmmss stamp until
    /// it is rewritten as "yyyy/MM/dd HH:mm:ss" for parsing.
    /// </summary>
    string strCurStartTime;
    string strCureStopTime;
    string strNextStartTime;
    string strnextStopTime;
    string strCurStartTimeSpan;

    /// <summary>
    /// All work runs in the coroutine's first step. C# allows no yield inside a try that has a
    /// catch, so the only yield comes after the block.
    /// </summary>
    IEnumerator SetEpg(AvailableChannel mChannel)
    {
        try
        {
            GameController.Instance.EpgPrograme.Clear();
            GameController.Instance.UIControllerInstance.LiveSlider.value = 0;

            // Keeps only entries whose channel equals this channel's epg_channel_id. With none,
            // the else branch clears the labels.
            GameController.Instance.EpgPrograme = GameController.Instance.CurrentEPGData.epgProgramme.FindAll(x =>
            {
                return x.channel == mChannel.epg_channel_id;
            });
            if (GameController.Instance.EpgPrograme.Count > 0)
            {
                // The bound Count-1 keeps a+1 valid. The last entry can therefore only appear as
                // "next", and a list of one entry skips the loop and leaves the labels unchanged.
                for (int a = 0; a < GameController.Instance.EpgPrograme.Count - 1; a++)
                {
                    // A start or stop field holds a stamp, a space and a UTC offset. Index 0 is
                    // the stamp and index 1 is the offset.
                    strCurStartTime = GameController.Instance.EpgPrograme[a].start.Split(' ')[0];
                    strCureStopTime = GameController.Instance.EpgPrograme[a].stop.Split(' ')[0];
                    strCurStartTimeSpan = GameController.Instance.EpgPrograme[a].start.Split(' ')[1];

                    // Both parts carry the offset's sign. "+0530" gives hours from "+05" = 5 and
                    // minutes from "+30" = 30, while "-0530" gives -5 and -30.
                    TimeSpan ts = new TimeSpan(int.Parse(strCurStartTimeSpan.Substring(0, 3)),
                        int.Parse(strCurStartTimeSpan.Substring(0, 1) + strCurStartTimeSpan.Substring(3, 2)), 0);

                    strNextStartTime = GameController.Instance.EpgPrograme[a + 1].start.Split(' ')[0];
                    strnextStopTime = GameController.Instance.EpgPrograme[a + 1].stop.Split(' ')[0];


                    // 14-digit stamps compare in date order when read as numbers, and a double
                    // holds them exactly. UtcNow + ts writes the current time in the listing's own
                    // offset, so both sides match.
                    if (double.Parse(strCurStartTime) <= double.Parse((DateTime.UtcNow + ts).ToString("yyyyMMddHHmmss")))
                    {
                        if (double.Parse(strCureStopTime) >=
                            double.Parse((DateTime.UtcNow + ts).ToString("yyyyMMddHHmmss")))
                        {
                            // The stamp is rewritten as "yyyy/MM/dd HH:mm:ss" so
                            // Convert.ToDateTime can parse it below.
                            strCurStartTime = strCurStartTime.Substring(0, 4) + "/" +
                                              strCurStartTime.Substring(4, 2) + "/" +
                                              strCurStartTime.Substring(6, 2) + " " +
                                              strCurStartTime.Substring(8, 2) + ":" +
                                              strCurStartTime.Substring(10, 2) + ":" +
                                              strCurStartTime.Substring(12, 2);
                            strCureStopTime = strCureStopTime.Substring(0, 4) + "/" +
                                              strCureStopTime.Substring(4, 2) + "/" +
                                              strCureStopTime.Substring(6, 2) + " " +
                                              strCureStopTime.Substring(8, 2) + ":" +
                                              strCureStopTime.Substring(10, 2) + ":" +
                                              strCureStopTime.Substring(12, 2);
                            strNextStartTime = strNextStartTime.Substring(0, 4) + "/" +
                                               strNextStartTime.Substring(4, 2) + "/" +
                                               strNextStartTime.Substring(6, 2) + " " +
                                               strNextStartTime.Substring(8, 2) + ":" +
                                               strNextStartTime.Substring(10, 2) + ":" +
                                               strNextStartTime.Substring(12, 2);
                            strnextStopTime = strnextStopTime.Substring(0, 4) + "/" +
                                              strnextStopTime.Substring(4, 2) + "/" +
                                              strnextStopTime.Substring(6, 2) + " " +
                                              strnextStopTime.Substring(8, 2) + ":" +
                                              strnextStopTime.Substring(10, 2) + ":" +
                                              strnextStopTime.Substring(12, 2);

                            if (!string.IsNullOrEmpty(GameController.Instance.EpgPrograme[a].title))
                            {
                                GameController.Instance.UIControllerInstance.NowPlaying.text =
                                    GameController.Instance.EpgPrograme[a].title;

                                // This moves listing time to device time by adding the device
                                // offset minus the listing offset. For example, a listing at +0200
                                // shown on a +0530 device is moved forward 3h30m.
                                DateTime curStrDate = Convert.ToDateTime(strCurStartTime).Add(TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow) - ts);
                                DateTime curStopDate = Convert.ToDateTime(strCureStopTime).Add(TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow) - ts);

                                // The hour pattern comes from the PlayerTimeFormat preference,
                                // with ":mm" always appended for the minutes.
                                GameController.Instance.UIControllerInstance.NowProgrammeTime.text =
                                    curStrDate.ToString(PlayerPrefs.GetString("PlayerTimeFormat") + ":mm") + " / " +
                                    curStopDate.ToString(PlayerPrefs.GetString("PlayerTimeFormat") + ":mm");
                                GameController.Instance.UIControllerInstance.objNowPlaying.SetActive(true);
                                // The slider counts seconds through the programme. A 30-minute
                                // show that began 10 minutes ago gives maxValue 1800 and value
                                // 600. SetEpgSeek then adds 1 each second and reloads at 1800.
                                GameController.Instance.UIControllerInstance.LiveSlider.maxValue =
                                    Convert.ToSingle((curStopDate - curStrDate).TotalSeconds);
                                GameController.Instance.UIControllerInstance.LiveSlider.value =
                                    Convert.ToSingle((DateTime.Now - curStrDate).TotalSeconds);
                            }
                            else
                            {
                                GameController.Instance.UIControllerInstance.NowPlaying.text = "No Program Info found";
                                GameController.Instance.UIControllerInstance.NowProgrammeTime.text = "00:00/00:00";
                                GameController.Instance.UIControllerInstance.objNowPlaying.SetActive(false);
                            }

                            if (!string.IsNullOrEmpty(GameController.Instance.EpgPrograme[a + 1].title))
                            {
                                GameController.Instance.UIControllerInstance.nextProgramme.text =
                                    GameController.Instance.EpgPrograme[a + 1].title;
                                DateTime nextStrDate = Convert.ToDateTime(strNextStartTime).Add(TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow) - ts);
                                DateTime nextStopDate = Convert.ToDateTime(strnextStopTime).Add(TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow) - ts);
                                GameController.Instance.UIControllerInstance.NextProgrammeTime.text =
                                    nextStrDate.ToString(PlayerPrefs.GetString("PlayerTimeFormat") + ":mm") + " / " +
                                    nextStopDate.ToString(PlayerPrefs.GetString("PlayerTimeFormat") + ":mm");
                                GameController.Instance.UIControllerInstance.objNextPlaying.SetActive(true);
                            }
                            else
                            {
                                GameController.Instance.UIControllerInstance.nextProgramme.text =
                                    "No Program Info found";
                                GameController.Instance.UIControllerInstance.NextProgrammeTime.text = "00:00/00:00";
                                GameController.Instance.UIControllerInstance.objNextPlaying.SetActive(false);
                            }

                            // Stops at the first entry in list order that covers the current time.
                            break;
                        }
                        else
                        {
                            // A non-matching entry resets the labels but the loop goes on, so a
                            // later match overwrites them. If nothing matches, the reset state is
                            // what remains.
                            GameController.Instance.UIControllerInstance.NowPlaying.text = "No Program Info found";
                            GameController.Instance.UIControllerInstance.NowProgrammeTime.text = "00:00/00:00";
                            GameController.Instance.UIControllerInstance.nextProgramme.text = "No Program Info found";
                            GameController.Instance.UIControllerInstance.NextProgrammeTime.text = "00:00/00:00";
                            GameController.Instance.UIControllerInstance.objNowPlaying.SetActive(false);
                            GameController.Instance.UIControllerInstance.objNextPlaying.SetActive(false);
                        }
                    }
                    else
                    {
                        GameController.Instance.UIControllerInstance.NowPlaying.text = "No Program Info found";
                        GameController.Instance.UIControllerInstance.NowProgrammeTime.text = "00:00/00:00";
                        GameController.Instance.UIControllerInstance.nextProgramme.text = "No Program Info found";
                        GameController.Instance.UIControllerInstance.NextProgrammeTime.text = "00:00/00:00";
                        GameController.Instance.UIControllerInstance.objNowPlaying.SetActive(false);
                        GameController.Instance.UIControllerInstance.objNextPlaying.SetActive(false);
                    }
                }
            }
            else
            {
                GameController.Instance.UIControllerInstance.NowPlaying.text = "No Program Info found";
                GameController.Instance.UIControllerInstance.NowProgrammeTime.text = "00:00/00:00";
                GameController.Instance.UIControllerInstance.nextProgramme.text = "No Program Info found";
                GameController.Instance.UIControllerInstance.NextProgrammeTime.text = "00:00/00:00";
                GameController.Instance.UIControllerInstance.objNowPlaying.SetActive(false);
                GameController.Instance.UIControllerInstance.objNextPlaying.SetActive(false);
            }
        }
        catch (Exception e)
        {
            // Malformed times or offsets end up here. Labels already written before the failure
            // keep their new values.
            ErrorManager.Instance.showError(e.Message);
        }

        yield return new WaitForSeconds(0f);
    }

    #endregion


    string CreateLiveVideoURL(string streamID, string api)
    {
        // Only the exact value "http" selects plain http. Any other protocol value falls through
        // to https.
        if (GameController.Instance.CurrentUserData.server_info.server_protocol == "http")
        {
            if (string.IsNullOrEmpty(PlayerPrefs.GetString("PlayerSteamFormat")))
            {
                // The logged line writes a fixed mask where the password goes. The https branches
                // log nothing.
                Debug.Log("http://" + GameController.Instance.CurrentUserData.server_info.url + ":" +
                          GameController.Instance.CurrentUserData.server_info.port + "/" +
                          GameController.Instance.CurrentUserData.user_info.username + "/" +
                          "****" + "/" + streamID);
                return "http://" + GameController.Instance.CurrentUserData.server_info.url + ":" +
                       GameController.Instance.CurrentUserData.server_info.port + "/" +
                       Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" +
                       Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID;
            }

            Debug.Log("http://" + GameController.Instance.CurrentUserData.server_info.url + ":" +
                      GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" +
                      GameController.Instance.CurrentUserData.user_info.username + "/" +
                      "****" + "/" + streamID +
                      PlayerPrefs.GetString("PlayerSteamFormat"));
            return "http://" + GameController.Instance.CurrentUserData.server_info.url + ":" +
                   GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" +
                   Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" +
                   Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID +
                   PlayerPrefs.GetString("PlayerSteamFormat");
        }

        if (string.IsNullOrEmpty(PlayerPrefs.GetString("PlayerSteamFormat")))
        {
            return "https://" + GameController.Instance.CurrentUserData.server_info.url + ":" +
                   GameController.Instance.CurrentUserData.server_info.port + "/" +
                   Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" +
                   Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID;
        }

        return "https://" + GameController.Instance.CurrentUserData.server_info.url + ":" +
               GameController.Instance.CurrentUserData.server_info.port + "/" + api + "/" +
               Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" +
               Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + streamID +
               PlayerPrefs.GetString("PlayerSteamFormat");
    }


    #region Set Image

    /// <summary>
    /// Resamples source into a new texture of the target size with bilinear filtering.
    /// </summary>
    private Texture2D ScaleTexture(Texture2D source, int targetWidth, int targetHeight)
    {
        // The texture is created with mipmaps, but only level 0 is filled. Apply() then
        // regenerates the smaller levels from it.
        Texture2D result = new Texture2D(targetWidth, targetHeight, source.format, true);
        Color[] rpixels = result.GetPixels(0);

        // calculate the difference between each pixels in the original and the resulting image
        float incX = 1.0f / targetWidth;
        float incY = 1.0f / targetHeight;
        for (int px = 0; px < rpixels.Length; px++)
        {
            // The flat pixel index splits into column px % width and row px / width, each scaled
            // to 0..1. For a 70-wide target, px 75 gives column 5 and row 1, so it samples at
            // (5/70, 1/70).
            rpixels[px] = source.GetPixelBilinear(incX * ((float) px % targetWidth),
                incY * Mathf.Floor(px / targetWidth));
        }

        result.SetPixels(rpixels, 0);
        result.Apply();
        return result;
    }

    IEnumerator GetSprite(string url)
    {
        // Every icon load starts half a second after Init. A click within that window stops it
        // through StopAllCoroutines, leaving the icon unset.
        yield return new WaitForSeconds(0.5f);
        // Get image from resources files.
        if (!GetImagesFromResources(url))
        {
            UnityWebRequest www = UnityWebRequestTexture.GetTexture(url);
            UnityWebRequestAsyncOperation operation = www.SendWebRequest();

            while (!operation.isDone)
                yield return null;
            // On a network or HTTP error the sprite stays as it was and nothing is cached, so the
            // next Init downloads again.
            if (!operation.webRequest.isNetworkError && !operation.webRequest.isHttpError)
            {
                Texture2D webTexture = ((DownloadHandlerTexture) operation.webRequest.downloadHandler).texture;
                Img.sprite = Sprite.Create(ScaleTexture(webTexture, 70, 70),
                    new Rect(0f, 0f, 70, 70),
                    new Vector2(0f, 0f));
                // A second, separate 70x70 copy is scaled for saving, so the cached PNG matches
                // what is displayed.
                StartCoroutine(SaveImageInResources(ScaleTexture(webTexture, 70, 70), url));
            }

            www.Dispose();
            www = null;
            GC.Collect();
        }
        else
        {
            // This repeats the character stripping in ResolvePath and must stay identical to it,
            // or cached icons will never be found.
            string fileName = url.Replace("/", "");
            fileName = fileName.Replace(".", "");
            fileName = fileName.Replace(":", "");
            fileName = fileName.Replace("=", "");
            fileName = fileName.Replace("?", "");
            fileName = fileName + ".png";
            string destination = Application.persistentDataPath + "/" + fileName;
            byte[] bytes = File.ReadAllBytes(destination);
            // LoadImage replaces the 50x50 placeholder size with the image's own size, so the Rect
            // below uses the real dimensions.
            Texture2D texture2D = new Texture2D(50, 50);
            texture2D.LoadImage(bytes);
            texture2D.Apply();
            Img.sprite = Sprite.Create(texture2D,
                new Rect(0f, 0f, texture2D.width, texture2D.height),
                new Vector2(0f, 0f));
        }
    }

    /// <summary>
    /// Reports whether a cached PNG exists for this URL.
    /// </summary>
    bool GetImagesFromResources(string fileName)
    {
        if (File.Exists(ResolvePath(fileName)) == false)
            return false;
        return true;
    }

    /// <summary>
    /// Writes the PNG only if no cached file exists yet. The write finishes synchronously before
    /// the only yield.
    /// </summary>
    IEnumerator SaveImageInResources(Texture2D tex, string fileName)
    {
        byte[] bytes = tex.EncodeToPNG();
        if (!File.Exists(ResolvePath(fileName)))
        {
            FileStream fs = File.Open(ResolvePath(fileName), FileMode.OpenOrCreate);
            BinaryWriter bw = new BinaryWriter(fs);
            bw.Write(bytes);
            bw.Close();
            fs.Close();
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Builds the cache file name by removing every '/', '.', ':', '=' and '?' from the URL and
    /// appending ".png" inside persistentDataPath.
    /// </summary>
    string ResolvePath(string fileName)
    {
        fileName = fileName.Replace("/", "");
        fileName = fileName.Replace(".", "");
        fileName = fileName.Replace(":", "");
        fileName = fileName.Replace("=", "");
        fileName = fileName.Replace("?", "");
        return Application.persistentDataPath + "/" + fileName + ".png";
    }

    #endregion
}
