/*
 * Drives one category button in one of three modes, picked by which Init method runs: live
 * category, catch-up channel group or catch-up date. Each mode stores its own data, fills the same
 * two labels and adds its own click handler, which passes the stored data to GameController or its
 * ScreenHandler to open the next list. The category mode first checks a PlayerPrefs key and may
 * open a password panel instead.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class Categorys : MonoBehaviour
{
	[SerializeField]
	private Text categoryNameTxt;

	[SerializeField]
	private Text categoryChannelNumberTxt;

	Categories mCategories;

	List<AvailableChannel> mCatchupCahnnels;

	List<Catchup> mCatchupDate;

	int mStreamid;

	string mChannelName;
	/// <summary>
	/// Adds a listener on every call, so running Init twice on one button makes a single click call
	/// SetCategoryChannel twice.
	/// </summary>
	public void Init(string categoryName, string categoryChannelNumber, Categories mCategories, string Type = null)
	{
		this.mCategories = mCategories;

		categoryNameTxt.text = categoryName;

		categoryChannelNumberTxt.text = categoryChannelNumber;

		GetComponent<Button>().onClick.AddListener(SetCategoryChannel);

	}

	/// <summary>
	/// Opens the list with no parental check; Init wires clicks to SetCategoryChannel, not to this
	/// method.
	/// </summary>
	public void SetCategory()
	{
		GameController.Instance.CurrentCategories = mCategories;
		GameController.Instance.Default_availableChannel = mCategories.availableChannel;
		GameController.Instance.UIControllerInstance.objChannelSearch_InputField.SetActive(false);
		GameController.Instance.OpenChannelListPanel(mCategories);
	}

	
	private void SetCategoryChannel()
	{
		GameController.Instance.CurrentCategories = mCategories;
		GameController.Instance.Default_availableChannel = mCategories.availableChannel;

		string category_name = mCategories.category_name.ToLower();

		// The key is the username followed by the server url; names are checked only when it
		// exists, so without it every category opens directly.
		if (PlayerPrefs.HasKey (GameController.Instance.CurrentUserData.user_info.username + GameController.Instance.CurrentUserData.server_info.url))
		{
			// Lowercasing first makes the match ignore case: 'Adult Movies' becomes 'adult
			// movies', contains 'adul', and opens the password panel instead of the list.
			if(category_name.Contains("adult")|| category_name.Contains("adults")|| category_name.Contains("xxx")||category_name.Contains("porn")||category_name.Contains("foradults")||category_name.Contains("adul"))
			{
				GameController.Instance.UIControllerInstance.ParentalControlPassPanel.SetActive(true);
				GameController.Instance.UIControllerInstance.inputPatentalCheckPass.ActivateInputField();
				return;
			}
		}

		GameController.Instance.UIControllerInstance.objChannelSearch_InputField.SetActive(false);
		GameController.Instance.OpenChannelListPanel(mCategories);
	}


	public void InitCatchup(string categoryName, string categoryChannelNumber, List<AvailableChannel> mCatchup)
	{
		mCatchupCahnnels = mCatchup;

		categoryNameTxt.text = categoryName;

		categoryChannelNumberTxt.text = categoryChannelNumber;

		GetComponent<Button>().onClick.AddListener(SetCatchupChannel);

	}

	private void SetCatchupChannel()
	{
		GameController.Instance.ScreenHandlerInstance.OpenCatchuphannelListPanel(mCatchupCahnnels);

	}

	public void InitCatchupDate(string categoryName, string categoryChannelNumber, List<Catchup> mCatchupDate, int streamid, string name)
	{
		mStreamid = streamid;
		this.mCatchupDate = mCatchupDate;
		this.mChannelName = name;
		categoryNameTxt.text = categoryName;

		categoryChannelNumberTxt.text = categoryChannelNumber;

		GetComponent<Button>().onClick.AddListener(SetCatchupDate);

	}

	private void SetCatchupDate()
	{
		// The panel title joins the channel name and this button's label, e.g. 'News' and 'Today'
		// give 'News | Today'.
		GameController.Instance.ScreenHandlerInstance.OpenCatchupListPanel(mCatchupDate, mChannelName+" | "+ categoryNameTxt.text, mStreamid);

	}
}
