/*
 * Shows one guide entry's text in the given font on its label.
 */
using UnityEngine;
using UnityEngine.UI;

public class EpgTemplate : MonoBehaviour
{
	[SerializeField]
	private Text EpgData;

	public void Init(string strValue, Font font)
	{
		EpgData.text = strValue;
		EpgData.font = font;
	}
}
