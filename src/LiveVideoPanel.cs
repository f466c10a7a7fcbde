/*
 * Rebuilds the channel list from the current category, filtered by the search text, and flags the
 * entry of the playing channel. The panel exposes itself through a static Instance set in Awake.
 * CheckCurrentPlayChannel moves the flag to another entry without rebuilding the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class LiveVideoPanel : MonoBehaviour
{
    public static LiveVideoPanel Instance;

    [SerializeField]
    public GameObject VideoPanelChannelTemplate;

    [SerializeField]
    public Transform VideoPanelChannel_Parent;

    void Awake()
    {
        Instance = this;
    }

    public VideoPanelChannel Init(AvailableChannel channel)
    {
        VideoPanelChannel playing = null;

        for (int i = 0; i < VideoPanelChannel_Parent.childCount; i++)
        {
            // Unity's Destroy is deferred, so childCount stays fixed during this loop and every
            // old entry is removed at the end of the frame.
            Destroy(VideoPanelChannel_Parent.GetChild(i).gameObject);
        }

        // The match is a case-insensitive substring test: "news" keeps "BBC NEWS", and an empty
        // search text keeps every channel.
        List<AvailableChannel> channels = GameController.Instance.CurrentCategories.availableChannel.FindAll(x =>
            x.name.ToLower().Contains(GameController.Instance.UIControllerInstance.VideoPanelSearch_Text.text.ToLower()));

        GameController.Instance.ScreenHandlerInstance.NoRecordFoundPlayer.SetActive(channels.Count == 0);

        for (int i = 0; i < channels.Count; i++)
        {
            GameObject obj = Instantiate(VideoPanelChannelTemplate, VideoPanelChannel_Parent);
            obj.transform.localScale = Vector3.one;
            VideoPanelChannel item = obj.GetComponent<VideoPanelChannel>();
            item.Init(channels[i]);
            // If channel is null or was filtered out, no entry plays and Init returns null.
            item.Play = channels[i] == channel;
            if (item.Play)
            {
                playing = item;
            }
        }

        return playing;
    }

    public void CheckCurrentPlayChannel(GameObject item)
    {
        for (int i = 0; i < VideoPanelChannel_Parent.childCount; i++)
        {
            VideoPanelChannel_Parent.GetChild(i).GetComponent<VideoPanelChannel>().Play = VideoPanelChannel_Parent.GetChild(i).gameObject == item;
        }
    }
}
