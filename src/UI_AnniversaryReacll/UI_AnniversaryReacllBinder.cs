/*
 * Registers four package item URLs so that FairyGUI builds each item as the class paired with it.
 * BindAll must run before any of these items is created.
 */
using FairyGUI;

namespace UI_AnniversaryReacll
{
	public class UI_AnniversaryReacllBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension("ui://1yt4if4jnomr0", typeof(UI_AnniversaryReacllWindow));
			UIObjectFactory.SetPackageItemExtension("ui://1yt4if4jvrm3i", typeof(UI_RecallCodeItem));
			UIObjectFactory.SetPackageItemExtension("ui://1yt4if4jvrm3j", typeof(UI_RecallBindCodeItem));
			UIObjectFactory.SetPackageItemExtension("ui://1yt4if4jvrm3k", typeof(UI_RecallTaskItem));
		}
	}
}
