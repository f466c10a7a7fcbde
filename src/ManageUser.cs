/*
 * Fills one saved-account entry's texts from a USERDATA record and, on left click, logs in to that
 * account's server with a GET URL carrying the escaped username and password. A successful reply
 * is parsed into the API handler's logininfo. An auth of 0, a status of "Expired", or any status
 * other than "Active" each show an error. Otherwise the saved expiry date is updated and channels
 * are requested. A right click opens the logout panel and records this account's key instead. Init
 * must run before any click, since every click path reads userdata.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;

public class ManageUser : MonoBehaviour, IPointerClickHandler // Login btn
{
    USERDATA userdata;

    [SerializeField]
    Text nickname_text, Url_txt, userName_text, CreationData;

    public void Init(USERDATA userdata)
    {
        // Clears earlier Button listeners so a reused entry keeps no old onClick handlers; clicks
        // are handled by OnPointerClick instead.
        GetComponent<Button>().onClick.RemoveAllListeners();
        this.userdata = userdata;

        nickname_text.text = userdata.user_info.nickName;                   // Nickname
        Url_txt.text = "URL : " + userdata.server_info.url;                 // URL
        userName_text.text = "Username : " + userdata.user_info.username;   // Username
        CreationData.text = "Created at " + Environment.NewLine + userdata.server_info.time_now;      // Created at 
    }

    IEnumerator Login()
    {
        string loginUrl = userdata.server_info.server_protocol + "://" + userdata.server_info.url + ":" + userdata.server_info.port + "/" + GameController.Instance.APIhandlerInstance.loginApi +
                      "username=" + Uri.EscapeDataString(userdata.user_info.username) +
                      "&password=" + Uri.EscapeDataString(userdata.user_info.password);
        
        using (WWW www = new WWW(loginUrl))
        {
            yield return www;

            if (string.IsNullOrEmpty(www.error))
            {
                GameController.Instance.APIhandlerInstance.logininfo = JsonUtility.FromJson<USERDATA>(www.text);



                if (GameController.Instance.APIhandlerInstance.logininfo.user_info.auth == 0)
                {
                    ErrorManager.Instance.showError(GameController.Instance.LoginInvalidUserPass);
                    yield return www.error;
                }
                else if( GameController.Instance.APIhandlerInstance.logininfo.user_info.status == "Expired" )
                {
                    ErrorManager.Instance.showError(GameController.Instance.LoginAccountStatusExpired);
                    yield return www.error;
                }
                else if (GameController.Instance.APIhandlerInstance.logininfo.user_info.status != "Active")
                {
                    ErrorManager.Instance.showError(GameController.Instance.APIhandlerInstance.logininfo.user_info.message);
                    yield return www.error;

                }
                else
                {
                    var dicUserData = DataHandler.GetUsersdata();
                    // Saved users are keyed by username followed by server url, the same key
                    // passed to GetChannels and stored for the right-click delete.
                    dicUserData[userdata.user_info.username + userdata.server_info.url].user_info.exp_date = GameController.Instance.APIhandlerInstance.logininfo.user_info.exp_date;
                    DataHandler.SaveUsersdata(dicUserData);
                    GameController.Instance.GetChannels(userdata.user_info.username + userdata.server_info.url, CreateURL(), false);
                }
            }
            else
            {
                ErrorManager.Instance.showError(www.error);
            }
        }

    }



    // Click
    public void OnPointerClick(PointerEventData eventData)
    {
        // Left Click
        if( eventData.button == PointerEventData.InputButton.Left )
        {
            StartCoroutine(Login());
        }
        // Right Click
        else if( eventData.button == PointerEventData.InputButton.Right ) // Show Delete User Dialog
        {
            GameController.Instance.logout.SetActive( true );
            GameController.Instance.currentDeleteUser = userdata.user_info.username + userdata.server_info.url;
        }
    }

    /// <summary>
    /// Builds the server base URL with no path; any protocol value other than "http" produces
    /// https.
    /// </summary>
    string CreateURL()
    {
        if (userdata.server_info.server_protocol == "http")
        {
            return "http://" + userdata.server_info.url + ":" + userdata.server_info.port;
        }
        else
        {
            return "https://" + userdata.server_info.url + ":" + userdata.server_info.port;
        }
    }
}
