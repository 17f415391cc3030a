/*
 * Instantiates each item prefab under rootGrid, then resets the parent's draggable panel and has
 * the grid reposition its children.
 */
using UnityEngine;

public class ItmAdd : MonoBehaviour
{
	public GameObject rootGrid;
	public GameObject[] item;

	void Start ()
	{
		for(int i=0; i<item.Length; i++)
		{
			NGUITools.AddChild(rootGrid, item[i]);
		}

		UIDraggablePanel uiDragPan = rootGrid.transform.parent.GetComponent<UIDraggablePanel>();
		uiDragPan.ResetPosition();

		UIGrid uiGrid = rootGrid.GetComponent<UIGrid>();
		uiGrid.Reposition();
	}
}
