// Stand-in for the frame8 ScrollRectItemsAdapter asset (Optimized ScrollView Adapter):
// BaseItemViewsHolder, the views of one item of an adapter: its root object and the item's index.
using UnityEngine;

namespace frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter
{
    public abstract class BaseItemViewsHolder
    {
        public RectTransform root;
        public int ItemIndex;

        // Called once root is set, to find the views under it.
        public virtual void CollectViews()
        {
        }
    }
}
