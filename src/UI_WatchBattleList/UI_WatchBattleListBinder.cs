/*
 * Maps each watch-battle resource URL to its class so that FairyGUI builds these types. BindAll
 * must run before any of them is created.
 */
using FairyGUI;

namespace UI_WatchBattleList
{
	public class UI_WatchBattleListBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_NormalFigthInfoItem.URL, typeof(UI_NormalFigthInfoItem));
			UIObjectFactory.SetPackageItemExtension(UI_EasyFightInfoItem.URL, typeof(UI_EasyFightInfoItem));
			UIObjectFactory.SetPackageItemExtension(UI_WatchBattleListWindow.URL, typeof(UI_WatchBattleListWindow));
		}
	}
}
