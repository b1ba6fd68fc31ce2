/*
 * Maps all eight guide wrapper classes to their resource URLs, so that FairyGUI creates those
 * resources, including those nested inside GuideWindow and guideSpineDialog, as the typed classes.
 * BindAll must run before any guide CreateInstance call.
 */
using FairyGUI;
using UI_Guide;

namespace UI_Guide
{
    public class UI_GuideBinder
    {
        public static void BindAll()
        {
            // Each call maps one URL to one type, and all of them finish before anything is
            // created, so the order of the calls does not matter here.
            UIObjectFactory.SetPackageItemExtension(UI_guideSpineDialog.URL, typeof(UI_guideSpineDialog));
            UIObjectFactory.SetPackageItemExtension(UI_dialogBtnComp.URL, typeof(UI_dialogBtnComp));
            UIObjectFactory.SetPackageItemExtension(UI_bubbleDialog.URL, typeof(UI_bubbleDialog));
            UIObjectFactory.SetPackageItemExtension(UI_blackBar.URL, typeof(UI_blackBar));
            UIObjectFactory.SetPackageItemExtension(UI_SelectGuideWindow.URL, typeof(UI_SelectGuideWindow));
            UIObjectFactory.SetPackageItemExtension(UI_GuideMask.URL, typeof(UI_GuideMask));
            UIObjectFactory.SetPackageItemExtension(UI_GuideWindow.URL, typeof(UI_GuideWindow));
            UIObjectFactory.SetPackageItemExtension(UI_combatCom.URL, typeof(UI_combatCom));
        }
    }
}
