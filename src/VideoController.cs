/*
 * Keeps a play/pause flag for one toggle button and swaps its sprite to match: play_pause[0] while
 * playing, play_pause[1] while paused. Awake publishes the most recently awakened instance through
 * Instance, and ResetVlc forces the playing state and sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class VideoController : MonoBehaviour
{
    public static VideoController Instance;

    [SerializeField] public GameObject ToggleButtonVlc;
    [SerializeField] public Sprite[] play_pause;
    public bool play;

    void Awake()
    {
        Instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        play = true;
        ToggleButtonVlc.GetComponent<Button>().onClick.AddListener(OnToggleUI);
    }

    private void OnToggleUI()
    {
        play = !play;
        if (play)
        {
            ToggleButtonVlc.GetComponent<Image>().sprite = play_pause[0];
        }
        else
        {
            ToggleButtonVlc.GetComponent<Image>().sprite = play_pause[1];
        }
    }

    public void ResetVlc()
    {
        play = true;
        ToggleButtonVlc.GetComponent<Image>().sprite = play_pause[0];
    }
}
