// Stand-in for NGUI's NGUITools (a Unity UI package no registry serves): only the members the
// scripts call. Not NGUI's code; see ../../README.md.
using UnityEngine;

public static class NGUITools
{
    /// <summary>Shows or hides the object; a missing object is ignored.</summary>
    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }

    /// <summary>A copy of the prefab as a new child of parent, awake and enabled.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = (GameObject)Object.Instantiate(prefab);
        go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>No audio device here: says which clip plays.</summary>
    public static void PlaySound(AudioClip clip, float volume, float pitch)
    {
        Debug.Log("PlaySound " + clip.name + " volume " + volume + " pitch " + pitch);
    }
}
