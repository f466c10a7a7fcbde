/*
 * Singleton that puts a message on a tweened error panel and calls the same toggle again 1.5
 * seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ErrorManager : MonoBehaviour
{

	public static ErrorManager Instance;

	public string AskQuestionError;
	public string LoginError_TokenMsgFailed;
	private string LoginError_notFillCredinitial = "Please Enter The Credentials !!";

	[SerializeField]
	private EasyTween mErrorTween;
	[SerializeField]
	private Text errorText;

	void Awake()
	{
		Instance = this;
	}

	public void showError(string error)
	{
		errorText.text = error;

		// If the panel is already open only the text changes and the running timer still closes
		// it; StopAllCoroutines keeps a single timer alive.
		if (!mErrorTween.IsObjectOpened())
		{
			mErrorTween.OpenCloseObjectAnimation();
			StopAllCoroutines();
			StartCoroutine(AfterSomeTime());
		}

	}

	IEnumerator AfterSomeTime()
	{
		yield return new WaitForSeconds(1.5f);
		mErrorTween.OpenCloseObjectAnimation();
	}



}
