// Stand-in for NGUI's UILabel, UIGrid and UIDraggablePanel (a Unity UI package no registry
// serves): only the members the scripts call and the fields their work needs. Not NGUI's code;
// see ../../README.md.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    /// <summary>Cells a row; 0 puts every child in one row.</summary>
    public int maxPerLine;

    /// <summary>Lays the children out in cells, left to right and then downwards.</summary>
    public void Reposition()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            int column = maxPerLine > 0 ? i % maxPerLine : i;
            int row = maxPerLine > 0 ? i / maxPerLine : 0;
            transform.GetChild(i).localPosition = new Vector3(column * cellWidth, -row * cellHeight, 0);
        }
    }
}

public class UIDraggablePanel : MonoBehaviour
{
    Vector3 startPosition;

    void Awake()
    {
        startPosition = transform.localPosition;
    }

    /// <summary>Moves the panel back to where it started.</summary>
    public void ResetPosition()
    {
        transform.localPosition = startPosition;
    }
}
