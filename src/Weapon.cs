/*
 * When enabled, shows only the player model whose index was saved in PlayerPrefs, defaulting to
 * the first, and hides the rest.
 */
using UnityEngine;

public class Weapon : MonoBehaviour {
    public Texture2D[] skinPlayer;
    public GameObject[] playerLoad;

    private string idGamePrefab = "ZombiRun";

    private void OnEnable()
    {
        // Defaults to 0 when no index is saved; the saved index must be within playerLoad's range.
        int playerIndex = 0;
        if (PlayerPrefs.HasKey("monIndex" + idGamePrefab))
        {
            playerIndex = PlayerPrefs.GetInt("monIndex" + idGamePrefab);
          }
        Debug.Log("Load Player   " + PlayerPrefs.GetInt("monIndex" + idGamePrefab));
        for (int i = 0; i < playerLoad.Length; i++)
        {
            playerLoad[i].SetActive(false);
        }
        playerLoad[playerIndex].SetActive(true);
    }

    void UpdateProduct(string _go)
    {
        Debug.Log(_go);
    }
}
