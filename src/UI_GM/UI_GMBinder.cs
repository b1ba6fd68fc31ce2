/*
 * Maps each of the five UI_GM wrapper classes to its resource URL, so that FairyGUI builds those
 * resources as the typed classes. BindAll must run before any of their CreateInstance calls,
 * because those casts fail when the mapping is absent.
 */
using FairyGUI;

namespace UI_GM
{
    public class UI_GMBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_TestGMWindow.URL, typeof(UI_TestGMWindow));
            UIObjectFactory.SetPackageItemExtension(UI_GmItem.URL, typeof(UI_GmItem));
            UIObjectFactory.SetPackageItemExtension(UI_SendBtn.URL, typeof(UI_SendBtn));
            UIObjectFactory.SetPackageItemExtension(UI_ParamItem.URL, typeof(UI_ParamItem));
            UIObjectFactory.SetPackageItemExtension(UI_TypeItemBtn.URL, typeof(UI_TypeItemBtn));
        }
    }
}
