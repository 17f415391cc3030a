/*
 * On click while enabled, hides every pDisable panel, then activates pEnable when one is assigned.
 */
using UnityEngine;

public class ShopBtnPanel : MonoBehaviour
{
	public GameObject pEnable;
	public GameObject[] pDisable;

	void Start ()
	{
	}

	void OnClick ()
	{
		if(enabled)
		{
			for(int i=0; i<pDisable.Length; i++)
			{
				NGUITools.SetActive(pDisable[i], false);
			}

			NGUITools.SetActive(pEnable, pEnable != null);
		}
	}
}
