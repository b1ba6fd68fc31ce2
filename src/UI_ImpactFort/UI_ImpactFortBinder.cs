/*
 * Registers the UI_ImpactFort classes as extensions of their package items.
 * UIPackage.CreateObject, and any child built from those URLs, then produces these subclasses
 * instead of plain FairyGUI objects.
 */
using FairyGUI;

namespace UI_ImpactFort
{
    public class UI_ImpactFortBinder
    {
        /// <summary>
        /// Call this before any CreateInstance in this namespace and before creating a component
        /// that contains these items. Otherwise base types are produced and the casts in
        /// CreateInstance and ConstructFromXML throw.
        /// </summary>
        public static void BindAll()
        {
            // Some entries pass a literal URL rather than a class's URL constant; both forms
            // register the same way.
            UIObjectFactory.SetPackageItemExtension("ui://3lcwpvg2b47012w", typeof(UI_ImpactFortFirstPassRewardWindow));
            UIObjectFactory.SetPackageItemExtension(UI_FirstRewardItem.URL, typeof(UI_FirstRewardItem));
            UIObjectFactory.SetPackageItemExtension("ui://3lcwpvg2mqzt11", typeof(UI_RankRewardItem));
            UIObjectFactory.SetPackageItemExtension(UI_FigthItem.URL, typeof(UI_FigthItem));
            UIObjectFactory.SetPackageItemExtension(UI_BuffCard.URL, typeof(UI_BuffCard));
            UIObjectFactory.SetPackageItemExtension(UI_BuffCardItem.URL, typeof(UI_BuffCardItem));
            UIObjectFactory.SetPackageItemExtension("ui://3lcwpvg2mqztk", typeof(UI_ImpactFortShopWindow));
            UIObjectFactory.SetPackageItemExtension("ui://3lcwpvg2mqztl", typeof(UI_ImpactFortSelectBuffWindow));
            UIObjectFactory.SetPackageItemExtension("ui://3lcwpvg2mqztm", typeof(UI_ImpactFortPassWindow));
            UIObjectFactory.SetPackageItemExtension("ui://3lcwpvg2mqztn", typeof(UI_ImpactFortRankWindow));
            UIObjectFactory.SetPackageItemExtension("ui://3lcwpvg2mqztq", typeof(UI_ShopItem));
            UIObjectFactory.SetPackageItemExtension(UI_CounterItem.URL, typeof(UI_CounterItem));
            UIObjectFactory.SetPackageItemExtension("ui://3lcwpvg2mqztz", typeof(UI_RankingItem));
        }
    }
}
