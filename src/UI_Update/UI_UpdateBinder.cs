/*
 * Registers the update view's URL with UIObjectFactory so that package items at that URL are built
 * as UI_UpdateView. It must run before the view is created.
 */
using FairyGUI;

namespace UI_Update
{
	public class UI_UpdateBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_UpdateView.URL, typeof(UI_UpdateView));
		}
	}
}
