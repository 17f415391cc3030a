/*
 * Shows exactly one toy from goPlay. BayUpdate hides them all, then activates the one at the given
 * index, which must be between 0 and goPlay.Length - 1. At start that index is the saved "Play"
 * value.
 */
using UnityEngine;
public class GamesPlay : MonoBehaviour {
    public GameObject[] goPlay;
    public string idGamePrefab = "2";//idGame

    void Start() {
        if (PlayerPrefs.HasKey(idGamePrefab + "Play")) {
            BayUpdate(PlayerPrefs.GetInt(idGamePrefab + "Play"));
		}
    }
	public void BayUpdate(int _cnt) {
		for (int i = 0; i < goPlay.Length; i++) {
            goPlay[i].SetActive(false);
        }
        goPlay[_cnt].SetActive(true);
		Debug.Log("Play   = " + PlayerPrefs.GetInt(idGamePrefab + "Play"));//idGame
	}
}
