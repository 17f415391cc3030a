/*
 * On click while enabled, loads the scene at build index 1.
 */
using UnityEngine;

public class ShopBtnPlay : MonoBehaviour
{
	void OnClick ()
	{
		if(enabled)
		{
			Application.LoadLevel(1);
		}
	}
}
