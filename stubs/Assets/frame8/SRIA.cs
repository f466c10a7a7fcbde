// Stand-in for the frame8 ScrollRectItemsAdapter asset (Optimized ScrollView Adapter): SRIA, the base of
// an adapter that fills a scroll view's content with one views holder per item. Here it is plain: every
// item gets its views holder (nothing is recycled) and scrolling moves the content at once.
using System.Collections.Generic;
using UnityEngine;

namespace frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter
{
    public abstract class SRIA<TParams, TItemViewsHolder> : MonoBehaviour, ISRIA
        where TParams : BaseParams
        where TItemViewsHolder : BaseItemViewsHolder
    {
        [SerializeField]
        protected TParams _Params;

        private readonly List<TItemViewsHolder> viewsHolders = new List<TItemViewsHolder>();

        public TParams Parameters => _Params;

        // The number of views holders built.
        public int VisibleItemsCount => viewsHolders.Count;

        // Instantiates the item's views and returns their holder with root set.
        protected abstract TItemViewsHolder CreateViewsHolder(int itemIndex);

        // Shows the holder's item (newOrRecycled.ItemIndex) in its views.
        protected abstract void UpdateViewsHolder(TItemViewsHolder newOrRecycled);

        // Destroys the views built before and builds one views holder per item, under the content.
        public virtual void ResetItems(int itemsCount)
        {
            foreach (TItemViewsHolder old in viewsHolders)
            {
                if (old.root != null)
                    Destroy(old.root.gameObject);
            }
            viewsHolders.Clear();

            for (int i = 0; i < itemsCount; i++)
            {
                TItemViewsHolder viewsHolder = CreateViewsHolder(i);
                viewsHolder.ItemIndex = i;
                if (viewsHolder.root.parent != _Params.content)
                    viewsHolder.root.SetParent(_Params.content, false);
                viewsHolder.CollectViews();
                viewsHolders.Add(viewsHolder);
                UpdateViewsHolder(viewsHolder);
            }
        }

        // The vhIndex-th views holder, null when there is none.
        public TItemViewsHolder GetItemViewsHolder(int vhIndex)
        {
            return vhIndex >= 0 && vhIndex < viewsHolders.Count ? viewsHolders[vhIndex] : null;
        }

        // Moves the row (items laid left to right, each as wide as its root) so that the item's point at
        // normalizedPositionOfItemPivotToUse of its width is at normalizedOffsetFromViewportStart of the
        // viewport's width, as far as the row goes; at once, whatever the duration.
        public virtual bool SmoothScrollTo(int itemIndex, float duration, float normalizedOffsetFromViewportStart = 0f, float normalizedPositionOfItemPivotToUse = 0f)
        {
            float itemStart = 0f;
            float itemWidth = 0f;
            float rowWidth = 0f;
            for (int i = 0; i < viewsHolders.Count; i++)
            {
                float width = viewsHolders[i].root.rect.width;
                if (i < itemIndex)
                    itemStart += width;
                else if (i == itemIndex)
                    itemWidth = width;
                rowWidth += width;
            }
            float viewportWidth = _Params.viewport != null ? _Params.viewport.rect.width : 0f;

            float scrolled = itemStart + normalizedPositionOfItemPivotToUse * itemWidth - normalizedOffsetFromViewportStart * viewportWidth;
            scrolled = Mathf.Clamp(scrolled, 0f, Mathf.Max(0f, rowWidth - viewportWidth));

            Vector2 position = _Params.content.anchoredPosition;
            position.x = -scrolled;
            _Params.content.anchoredPosition = position;
            return true;
        }
    }
}
