/*
 * Shows the layer panel, writes a fixed video address into the example player's path field and
 * then runs its play handler.
 */
using UMP;
using UnityEngine;

public class ZTest : MonoBehaviour
{
    public UMPUIExample MP_Mov;

    [SerializeField] private GameObject layerPanel;

    public void Play()
    {
        layerPanel.SetActive(true);
        MP_Mov._videoPath.text = "http://media.example:80/movie/sample/sample/10001.mkv";
        MP_Mov.OnPlayClick();
    }
}
