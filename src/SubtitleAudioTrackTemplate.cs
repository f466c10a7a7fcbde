/*
 * Shows a track name on a toggle and, on any toggle value change, makes the track at intId the
 * player's active subtitle or audio track.
 */
using UnityEngine;
using UnityEngine.UI;
public class SubtitleAudioTrackTemplate : MonoBehaviour
{
    [SerializeField]
    Text TrackName;
    public void Init(string strValue, int intId, string strType)
    {
        TrackName.text = strValue;
        GetComponent<Toggle>().onValueChanged.AddListener(delegate {
            SetSubtitle(intId, strType);
        });
    }

    void SetSubtitle(int intId, string strType)
    {
        // Exactly SUB selects a subtitle track; any other type selects an audio track.
        if(strType == "SUB")
        {
            GameController.Instance.UMP_Mov.SpuTrack = GameController.Instance.UMP_Mov.SpuTracks[intId];
        }
        else
        {
            GameController.Instance.UMP_Mov.AudioTrack = GameController.Instance.UMP_Mov.AudioTracks[intId];
        }
    }
}
