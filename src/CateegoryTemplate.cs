/*
 * Turns one list entry into a clickable button for a live channel, a catchup channel or one
 * catchup programme, and routes its click into the shared GameController state. Init serves the
 * channel lists: live entries start the live player, and catchup entries request the channel's
 * catchup data and switch to the date list. InitCatchup serves programme entries, whose click
 * builds a timeshift URL and plays it in the catchup player.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CateegoryTemplate : MonoBehaviour
{
	[SerializeField]
	private Text channelNameTxt;

	[SerializeField]
	private Text channelTimeTxt;

	AvailableChannel mChannel;

	Catchup mCatchup;

	int mStreamid;

	/// <summary>
	/// Type "LIVE" wires the click to the live flow; any other value wires it to the
	/// catchup-channel flow.
	/// </summary>
	public void Init(AvailableChannel channel, string Type)
	{
		mChannel = channel;

		channelNameTxt.text = channel.name;

		if (Type == "LIVE")
		{
			GetComponent<Button>().onClick.AddListener(SetLiveChannel);
		}
		else
		{
			GetComponent<Button>().onClick.AddListener(SetCatchupChannel);
		}
	}

	private void SetLiveChannel()
	{
		// Records the channel's position in the current category so the controller can step
		// through neighbouring channels.
		GameController.Instance.channelIndex = GameController.Instance.CurrentCategories.availableChannel.IndexOf(mChannel);
		GameController.Instance.currentAvailableChannel = mChannel;
		GameController.Instance.UIControllerInstance.VideoPanelSearch_Text.text = null;
		GameController.Instance.umpPlayerObj_Live.SetActive(true);
		// LiveVideoPanel.Init returns an object whose Button click is invoked in code, so that
		// panel's own click handlers run as if the user had pressed it.
		LiveVideoPanel.Instance.Init(mChannel).GetComponent<Button>().onClick.Invoke();
	}

	private void SetCatchupChannel()
	{
		GameController.Instance.APIhandlerInstance.InstallCatchup(mChannel.stream_id, mChannel.name);

		// Destroy takes effect after the current frame update, so childCount stays fixed during
		// the loop and GetChild(i) visits every old date entry.
		for (int i = 0; i < GameController.Instance.ScreenHandlerInstance.CatchupDateListing_Parent.childCount; i++)
		{
			Destroy(GameController.Instance.ScreenHandlerInstance.CatchupDateListing_Parent.GetChild(i).gameObject);
		}

		GameController.Instance.ScreenHandlerInstance.CatchupChannelListPanel.SetActive(false);
		GameController.Instance.ScreenHandlerInstance.CatchupDateListPanel.SetActive(true);
		GameController.Instance.UIControllerInstance.CatchupDateHeading.text = mChannel.name;
	}

	public void InitCatchup(Catchup catchup, int streamId)
	{
		mCatchup = catchup;
		mStreamid = streamId;

		channelNameTxt.text = catchup.title;

		// The hour part comes from the stored "PlayerTimeFormat" preference, with minutes
		// appended; for example, "HH" gives "20:00 - 21:30".
		channelTimeTxt.text = Convert.ToDateTime(catchup.start).ToString(PlayerPrefs.GetString("PlayerTimeFormat") + ":mm") + " - " +
			Convert.ToDateTime(catchup.end).ToString(PlayerPrefs.GetString("PlayerTimeFormat") + ":mm");

		GetComponent<Button>().onClick.AddListener(PlayCatchup);
	}

	private void PlayCatchup()
	{
		GameController.Instance.umpPlayerObj_Cat.SetActive(true);
		GameController.Instance.UMP_Cat.Path = CreateCatchupURL();
		GameController.Instance.UMP_Cat.Play();
	}

	string CreateCatchupURL()
	{
		DateTime start = Convert.ToDateTime(mCatchup.start);
		// The cast truncates to whole minutes; for example, 20:00 to 21:30 gives 90, and the start
		// is written as yyyy-MM-dd:HH-mm.
		int duration = (int)(Convert.ToDateTime(mCatchup.end) - start).TotalMinutes;
		string timeshift = "/timeshift/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.username) + "/" + Uri.EscapeDataString(GameController.Instance.CurrentUserData.user_info.password) + "/" + duration + "/" + start.ToString("yyyy-MM-dd:HH-mm") + "/" + mStreamid + ".ts";

		// Only the exact value "http" selects plain HTTP; any other protocol value produces an
		// https URL.
		if (GameController.Instance.CurrentUserData.server_info.server_protocol == "http")
			return "http://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port + timeshift;
		else
			return "https://" + GameController.Instance.CurrentUserData.server_info.url + ":" + GameController.Instance.CurrentUserData.server_info.port + timeshift;
	}
}
