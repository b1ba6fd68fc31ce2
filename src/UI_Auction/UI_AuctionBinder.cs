/*
 * Tells FairyGUI which C# class to instantiate for each custom component of the UI_Auction
 * package, keyed by the package item URL. Once BindAll has run, UIPackage.CreateObject and the
 * package's nested children yield these subclasses, which then fill their typed fields in
 * ConstructFromXML. BindAll must run before any of these items is created. Otherwise a plain
 * GComponent comes back, and both the cast in each CreateInstance and the child casts inside
 * parent components throw InvalidCastException.
 */
using FairyGUI;

namespace UI_Auction
{
	public class UI_AuctionBinder
	{
		/// <summary>
		/// Stateless and static; each line binds one URL to one type. Entries that pass a class's
		/// URL constant share that value with the class. The literal entries must match the package
		/// item URL exactly, or that item falls back to a plain component.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qasuy15", typeof(UI_petBasicsAttrilItem));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qasuy16", typeof(UI_petDetailsAttriItem));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qasuy17", typeof(UI_CntPetDetail));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qasuy1b", typeof(UI_AuctionStallView));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qasuy1e", typeof(UI_Props));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionBuyWindow.URL, typeof(UI_AuctionBuyWindow));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qiowc11", typeof(UI_SellingItem));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qiowc12", typeof(UI_comSellItemPanel));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionRecordWindow.URL, typeof(UI_AuctionRecordWindow));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qiowc14", typeof(UI_CntRecord));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qiowck", typeof(UI_AuctionWindow));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qiowcm", typeof(UI_composeItem));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionShopView.URL, typeof(UI_AuctionShopView));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qiowcp", typeof(UI_comsaleItem));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionSaleView.URL, typeof(UI_AuctionSaleView));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionDisplayView.URL, typeof(UI_AuctionDisplayView));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qiowct", typeof(UI_comdisplayItem));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionSellWindow.URL, typeof(UI_AuctionSellWindow));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qiowcv", typeof(UI_PetItem));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qiowcw", typeof(UI_comPetCondition));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qiowcx", typeof(UI_comSellPetPanel));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qiowcz", typeof(UI_CntSellItem));
			// Child-only types such as UI_CntPet, UI_itemDetailsView and UI_LBPrice are registered
			// too, because windows like UI_AuctionNewBuyWindow cast their children to them while
			// constructing.
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qro8g2o", typeof(UI_CntPet));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionReviewView.URL, typeof(UI_AuctionReviewView));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qt54z2f", typeof(UI_itemDetailsView));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qt54z2i", typeof(UI_GemMessageView));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qt54z2k", typeof(UI_gemItem));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qt54z2m", typeof(UI_CntPetModel));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qt54z2n", typeof(UI_SkillIcon));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionNewWindow.URL, typeof(UI_AuctionNewWindow));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionNewShopView.URL, typeof(UI_AuctionNewShopView));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionNewSellView.URL, typeof(UI_AuctionNewSellView));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qtajf3c", typeof(UI_BtnTag));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionNewBuyWindow.URL, typeof(UI_AuctionNewBuyWindow));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qtajf3f", typeof(UI_LBPrice));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionNewOffSellWindow.URL, typeof(UI_AuctionNewOffSellWindow));
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qtajf3h", typeof(UI_SearchPlayerWindow));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionSellConditionWindow.URL, typeof(UI_AuctionSellConditionWindow));
			// Nothing is instantiated here, so the order of the entries does not affect
			// construction. Only the complete set has to be in place before the first window is
			// created.
			UIObjectFactory.SetPackageItemExtension("ui://8o8xze5qtajf3m", typeof(UI_comPetCondition1));
		}
	}
}
