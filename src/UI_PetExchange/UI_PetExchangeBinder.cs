/*
 * Registers each of the six UI_PetExchange classes as the extension type for its package URL, so
 * that FairyGUI builds them and calls their ConstructFromXML.
 */
using FairyGUI;

namespace UI_PetExchange
{
	public class UI_PetExchangeBinder
	{
		/// <summary>
		/// This must run before any UI_PetExchange object is created; otherwise CreateObject yields
		/// base FairyGUI types and the CreateInstance casts fail.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_tagButton_01.URL, typeof(UI_tagButton_01));
			UIObjectFactory.SetPackageItemExtension(UI_PetExchangeWindow.URL, typeof(UI_PetExchangeWindow));
			UIObjectFactory.SetPackageItemExtension(UI_ComposeItem.URL, typeof(UI_ComposeItem));
			UIObjectFactory.SetPackageItemExtension(UI_PetSelectWindow.URL, typeof(UI_PetSelectWindow));
			UIObjectFactory.SetPackageItemExtension(UI_PetItem.URL, typeof(UI_PetItem));
			UIObjectFactory.SetPackageItemExtension(UI_PetSelectComp.URL, typeof(UI_PetSelectComp));
		}
	}
}
