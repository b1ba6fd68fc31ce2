/*
 * Registers the four UI_Community classes against their package URLs. BindAll must run before any
 * of these items is created, because the window casts its children to UI_communityBtn.
 */
using FairyGUI;

namespace UI_Community
{
    public class UI_CommunityBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_OtherServerCommunityWindow.URL, typeof(UI_OtherServerCommunityWindow));
            UIObjectFactory.SetPackageItemExtension(UI_communityBtn.URL, typeof(UI_communityBtn));
            UIObjectFactory.SetPackageItemExtension(UI_SuperVipWindow.URL, typeof(UI_SuperVipWindow));
            UIObjectFactory.SetPackageItemExtension(UI_SuperVipGetWindow.URL, typeof(UI_SuperVipGetWindow));
        }
    }
}
