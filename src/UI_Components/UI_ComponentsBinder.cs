/*
 * Registers the two UI_Components classes against their URLs before their items are created.
 */
using FairyGUI;

namespace UI_Components
{
    public class UI_ComponentsBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_Lb_Name.URL, typeof(UI_Lb_Name));
            UIObjectFactory.SetPackageItemExtension(UI_TitleHead.URL, typeof(UI_TitleHead));
        }
    }
}
