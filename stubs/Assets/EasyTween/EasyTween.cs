// Stand-in for the EasyTween asset: EasyTween opens and closes a panel with an animation. Here it is
// plain: opening activates the panel, closing deactivates it, with no animation.
using UnityEngine;

public class EasyTween : MonoBehaviour
{
    // The panel opened and closed.
    public RectTransform rectTransform;

    public bool IsObjectOpened()
    {
        return rectTransform.gameObject.activeSelf;
    }

    // Opens the panel when it is closed, closes it when it is open.
    public void OpenCloseObjectAnimation()
    {
        rectTransform.gameObject.SetActive(!IsObjectOpened());
    }
}
