using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Sizes a GridLayoutGroup's cells from its first child and grows this panel to fit every child
/// along the start axis. It needs both components on this object.
/// </summary>
public class UIPanelStretch : MonoBehaviour 
{
	public int maxCellSizeX = 0;
	public int maxCellSizeY = 0;

	/**
	 * On Start, we want to stretch the UIPanel to the pool cell size...
	 * 
	 */
	IEnumerator Start ()
	{
		//we're going to cache some things...
		RectTransform rectTrans = GetComponent<RectTransform>();
		GridLayoutGroup grid = GetComponent<GridLayoutGroup> ();

		//only with a grid layout...
		if (rectTrans != null && grid != null) {

			//we need to wait for something to be instantiated...
			if (transform.childCount <= 0) {
				// Children may be created later in this frame, so one wait lets them exist before
				// the first child is read.
				yield return new WaitForEndOfFrame ();
			}
			
			//now that we're instantiated...
			RectTransform child = transform.GetChild (0).GetComponent<RectTransform> ();

			//default...
			switch (grid.startAxis) 
			{

				//vertical...
			case GridLayoutGroup.Axis.Vertical: {
					// Cells span the panel's full width and take the child's height.
					grid.cellSize = new Vector2 (rectTrans.rect.width, child.rect.height);

					//we need to stretch the "parent" panel to suit the content panel...
					float newHeight = child.rect.height * transform.childCount;
					// Total is n cells plus (n - 1) gaps plus padding. For example, 3 children of
					// 50 with spacing 10 and padding 5 and 5 give 150 + 20 + 10 = 180.
					newHeight += (transform.childCount - 1) * grid.spacing.y + grid.padding.top + grid.padding.bottom;

					// Only the height changes; the width keeps its current sizeDelta.
					rectTrans.sizeDelta = new Vector2(rectTrans.sizeDelta.x, newHeight);
					break;
				}
				
				//horizontal...
			case GridLayoutGroup.Axis.Horizontal: {
					grid.cellSize = new Vector2 (child.rect.width, rectTrans.rect.height);
					
					//we need to stretch the "parent" panel to suit the content panel...
					float newWidth = child.rect.width * transform.childCount;
					// Same sum along x: n widths, n - 1 gaps, and left and right padding.
					newWidth += (transform.childCount - 1) * grid.spacing.x + grid.padding.left + grid.padding.right;
					
					rectTrans.sizeDelta = new Vector2(newWidth, rectTrans.sizeDelta.y);
					break;
				}
			}

			//now, have to look for max cell size...
			if (maxCellSizeX > 0) {
				if (grid.cellSize.x > maxCellSizeX) {
					grid.cellSize = new Vector2(maxCellSizeX, grid.cellSize.y);
				}
			}

			//now, have to look for max cell size...
			if (maxCellSizeY > 0) {
				if (grid.cellSize.y > maxCellSizeY) {
					grid.cellSize = new Vector2(grid.cellSize.x, maxCellSizeY);
				}
			}
			
			// The grid is switched on only after the cell size is final.
			grid.enabled = true;
		}
	}
}
