// Stand-in for NGUI's UIGrid: lays its active children out in a row or a column.
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public float cellWidth = 200f;
    public float cellHeight = 200f;

    /// <summary>Places the active children one cell apart, from the grid's origin, in child order.</summary>
    public void Reposition()
    {
        int i = 0;
        foreach (Transform child in transform)
        {
            if (!child.gameObject.activeSelf)
            {
                continue;
            }
            float z = child.localPosition.z;
            child.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * i, 0f, z) : new Vector3(0f, -cellHeight * i, z);
            i++;
        }
    }

    public void ForceReposition()
    {
        Reposition();
    }
}
