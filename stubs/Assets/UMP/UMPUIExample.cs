// Stand-in for the UMP (Universal Media Player) asset: UMPUIExample, the asset's sample UI, an input
// field with the media's address and a play button for its player.
using UnityEngine;
using UnityEngine.UI;

namespace UMP
{
    public class UMPUIExample : MonoBehaviour
    {
        public InputField _videoPath;

        [SerializeField]
        private UniversalMediaPlayer _mediaPlayer;

        // Plays the address typed in _videoPath.
        public void OnPlayClick()
        {
            _mediaPlayer.Path = _videoPath.text;
            _mediaPlayer.Play();
        }
    }
}
