/*
 * Registers the three UI_DigTreasure component classes with FairyGUI's factory; it must run before
 * a UI_DigWindow is created.
 */
namespace UI_DigTreasure
{
	public class UI_DigTreasureBinder
	{
		public static void BindAll()
		{
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_DigWindow.URL, typeof(UI_DigTreasure.UI_DigWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ComItemList.URL, typeof(UI_DigTreasure.UI_ComItemList));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Congratulations.URL, typeof(UI_DigTreasure.UI_Congratulations));
		}
	}
}
