/*
 * Clears the attached InputField's text each time the object is enabled.
 */
using UnityEngine;


public class OnFocushandler : MonoBehaviour
{
    private void OnEnable()
    {
        GetComponent<UnityEngine.UI.InputField>().text = "";
    }

}
