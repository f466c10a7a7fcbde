// Stand-in for the frame8 ScrollRectItemsAdapter asset (Optimized ScrollView Adapter): BaseParams, an
// adapter's Inspector settings: the content its rows are built under and the viewport showing it.
using System;
using UnityEngine;

namespace frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter
{
    [Serializable]
    public class BaseParams
    {
        public RectTransform content;
        public RectTransform viewport;
    }
}
