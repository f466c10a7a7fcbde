// Stand-in for the frame8 ScrollRectItemsAdapter asset (Optimized ScrollView Adapter): ISRIA, what every
// adapter is known by.
namespace frame8.Logic.Misc.Visual.UI.ScrollRectItemsAdapter
{
    public interface ISRIA
    {
    }
}
