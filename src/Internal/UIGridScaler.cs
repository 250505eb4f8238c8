using System.Collections.Generic;
using UnityEngine;

namespace Internal
{
    /// <summary>
    /// Lays the objects added to it out in a centred row, scaled down when the row is wider than
    /// maxWidth.
    /// </summary>
    public class UIGridScaler : MonoBehaviour
    {
        public float cellWidth = 100f;
        public float maxWidth = 600f;
        readonly List<GameObject> items = new List<GameObject>();

        /// <summary>
        /// Destroys the objects added so far.
        /// </summary>
        public void Clear()
        {
            foreach (GameObject go in items)
            {
                NGUITools.SetActive(go, false);
                Destroy(go);
            }
            items.Clear();
        }

        public void Add(GameObject go)
        {
            items.Add(go);
        }

        public void Reposition()
        {
            float start = -(items.Count - 1) * cellWidth / 2f;
            for (int i = 0; i < items.Count; i++)
            {
                items[i].transform.localPosition = new Vector3(start + i * cellWidth, 0f, 0f);
            }
            float width = items.Count * cellWidth;
            transform.localScale = Vector3.one * (width > maxWidth ? maxWidth / width : 1f);
        }
    }
}
