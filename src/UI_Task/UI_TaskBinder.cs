/*
 * Registers the four UI_Task classes with the object factory. BindAll must run before these items
 * are created, or the casts in their CreateInstance and ConstructFromXML methods fail.
 */
using FairyGUI;

namespace UI_Task
{
	public class UI_TaskBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_TaskWindow.URL, typeof(UI_TaskWindow));
			UIObjectFactory.SetPackageItemExtension(UI_Illustrate.URL, typeof(UI_Illustrate));
			UIObjectFactory.SetPackageItemExtension(UI_Award.URL, typeof(UI_Award));
			UIObjectFactory.SetPackageItemExtension(UI_comtxtdesc.URL, typeof(UI_comtxtdesc));
		}
	}
}
