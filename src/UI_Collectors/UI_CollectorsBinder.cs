/*
 * Maps each UI_Collectors package item URL to its extension class through UIObjectFactory, so that
 * creating these items yields the typed classes.
 */
using FairyGUI;

namespace UI_Collectors
{
	public class UI_CollectorsBinder
	{
		/// <summary>
		/// Call this before creating any UI_Collectors object, because unbound items come back as
		/// base types and the typed casts then fail.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension("ui://lwk47w1dm5tn19", typeof(UI_tskillAwardItem));
			UIObjectFactory.SetPackageItemExtension("ui://lwk47w1dm5tn1a", typeof(UI_tskillAwardItem1));
			UIObjectFactory.SetPackageItemExtension("ui://lwk47w1dm5tn1b", typeof(UI_TSkillCollectorsView));
			UIObjectFactory.SetPackageItemExtension("ui://lwk47w1dmuig12", typeof(UI_activityCollectorsButton));
			UIObjectFactory.SetPackageItemExtension("ui://lwk47w1dxotfg", typeof(UI_CollectorsActivityWindow));
			UIObjectFactory.SetPackageItemExtension("ui://lwk47w1dxotfh", typeof(UI_functionButton));
			UIObjectFactory.SetPackageItemExtension("ui://lwk47w1dxotfi", typeof(UI_awardItem1));
			UIObjectFactory.SetPackageItemExtension("ui://lwk47w1dxotfw", typeof(UI_getButton));
			UIObjectFactory.SetPackageItemExtension("ui://lwk47w1dxotfy", typeof(UI_JIBaoCollectorsView));
		}
	}
}
