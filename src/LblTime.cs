/*
 * TimeLbl stores an end time, and Update shows the seconds remaining, formatted with "#", so 4.6
 * shows "5".
 */
using UnityEngine;

public class LblTime : MonoBehaviour
{
	UILabel _ulbl;
	float _timelbl;

	void Start ()
	{
		_ulbl = GetComponent<UILabel>();
	}

	public void TimeLbl (float _time)
	{
		_timelbl = _time + Time.time;
	}

	void Update ()
	{
		float _t = _timelbl - Time.time;		// deltaTime оставшегося времени
		_ulbl.text = _t.ToString("#");
	}
}
