// Stand-in for the OneP InfinityScrollView asset: InfinityScrollView, a scroll view that builds its rows
// from an item template. Here it is plain: every row is built (nothing is recycled).
using System.Collections.Generic;
using UnityEngine;

namespace OneP.InfinityScrollView
{
    public class InfinityScrollView : MonoBehaviour
    {
        // The row to copy: an object with a component deriving from InfinityBaseItem.
        public GameObject itemTemplate;

        // Where the rows are built.
        public Transform content;

        private readonly List<InfinityBaseItem> items = new List<InfinityBaseItem>();

        // Destroys the rows built before and builds count rows, each active and reloaded with its index.
        public void Setup(int count)
        {
            foreach (InfinityBaseItem item in items)
            {
                if (item != null)
                    Destroy(item.gameObject);
            }
            items.Clear();

            for (int i = 0; i < count; i++)
            {
                GameObject row = Instantiate(itemTemplate, content);
                row.SetActive(true);
                InfinityBaseItem item = row.GetComponent<InfinityBaseItem>();
                items.Add(item);
                item.Reload(this, i);
            }
        }

        // Reloads every row again.
        public void InternalReload()
        {
            for (int i = 0; i < items.Count; i++)
                items[i].Reload(this, i);
        }
    }
}
