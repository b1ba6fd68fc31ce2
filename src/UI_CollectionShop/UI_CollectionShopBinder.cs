/*
 * Registers each extension class of the UI_CollectionShop package against its package item URL.
 * FairyGUI then instantiates these types whenever those items are created directly or appear
 * nested inside other components.
 */
using FairyGUI;

namespace UI_CollectionShop
{
	public class UI_CollectionShopBinder
	{
		/// <summary>
		/// Run this before any CollectionShop object is created. Otherwise UIPackage.CreateObject
		/// builds plain base types, and the casts in each CreateInstance and ConstructFromXML throw
		/// InvalidCastException.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27bej2l3k", typeof(UI_MainTreeButton));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27bej2l3l", typeof(UI_SubTreeButton));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27bej2l3m", typeof(UI_CollectionItem));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27bej2l3o", typeof(UI_BagItem));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27bej2l3p", typeof(UI_PetItem));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27bej2l3q", typeof(UI_CounterItem01));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27bej2l3r", typeof(UI_CostItem));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27bej2l3s", typeof(UI_CollectionView));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27bel0gw6p", typeof(UI_littleTagButton));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27bepocm8", typeof(UI_CollectionShopWindow));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27bepocmb", typeof(UI_ShopItem));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27bepocme", typeof(UI_CounterItem));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27bepocmg", typeof(UI_ShopView));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27besfk917", typeof(UI_ShopBuyView));
			UIObjectFactory.SetPackageItemExtension("ui://7hgl27besfk918", typeof(UI_RecycleView));
		}
	}
}
