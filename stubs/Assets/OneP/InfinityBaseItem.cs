// Stand-in for the OneP InfinityScrollView asset: InfinityBaseItem, the component of one row an
// InfinityScrollView builds; Reload shows the row at that index.
using UnityEngine;

namespace OneP.InfinityScrollView
{
    public class InfinityBaseItem : MonoBehaviour
    {
        public int Index;

        public virtual void Reload(InfinityScrollView infinity, int index)
        {
            Index = index;
        }
    }
}
