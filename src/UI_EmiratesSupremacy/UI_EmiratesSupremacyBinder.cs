/*
 * Registers every binding class of the UI_EmiratesSupremacy package with FairyGUI's
 * UIObjectFactory, keyed by each class's URL constant. After BindAll has run,
 * UIPackage.CreateObject builds these items as their binding classes. Both the CreateInstance
 * casts and the typed GetChildAt casts in composite views such as UI_EmiratesSupremacyWindow
 * depend on that.
 */
using FairyGUI;

namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Maps the UI_EmiratesSupremacy package item URLs to their binding classes.
    /// </summary>
    public class UI_EmiratesSupremacyBinder
    {
        /// <summary>
        /// Must be called before any of these items is created; objects built earlier keep their
        /// plain FairyGUI type. Each call maps a distinct URL, so the order of the calls has no
        /// effect. A class left out here makes casts to it throw at creation.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_SeasonView.URL, typeof(UI_SeasonView));
            UIObjectFactory.SetPackageItemExtension(UI_SeasonItem.URL, typeof(UI_SeasonItem));
            UIObjectFactory.SetPackageItemExtension(UI_PrivilegeTextCom.URL, typeof(UI_PrivilegeTextCom));
            UIObjectFactory.SetPackageItemExtension(UI_OccTagBtn.URL, typeof(UI_OccTagBtn));
            UIObjectFactory.SetPackageItemExtension(UI_OtherOccCom.URL, typeof(UI_OtherOccCom));
            UIObjectFactory.SetPackageItemExtension(UI_PlayInfoItem.URL, typeof(UI_PlayInfoItem));
            UIObjectFactory.SetPackageItemExtension(UI_OccListCom.URL, typeof(UI_OccListCom));
            UIObjectFactory.SetPackageItemExtension(UI_EmiratesSupremacyWindow.URL, typeof(UI_EmiratesSupremacyWindow));
            UIObjectFactory.SetPackageItemExtension(UI_EmiratesSupremacyMainView.URL, typeof(UI_EmiratesSupremacyMainView));
            UIObjectFactory.SetPackageItemExtension(UI_SelectEmiratesSupremacyWindow.URL, typeof(UI_SelectEmiratesSupremacyWindow));
            UIObjectFactory.SetPackageItemExtension(UI_SelectCampBtn.URL, typeof(UI_SelectCampBtn));
            UIObjectFactory.SetPackageItemExtension(UI_CampCom.URL, typeof(UI_CampCom));
            UIObjectFactory.SetPackageItemExtension(UI_FightRankItem.URL, typeof(UI_FightRankItem));
            UIObjectFactory.SetPackageItemExtension(UI_ChiefMatchWindow.URL, typeof(UI_ChiefMatchWindow));
            UIObjectFactory.SetPackageItemExtension(UI_RuleTipsCom.URL, typeof(UI_RuleTipsCom));
            UIObjectFactory.SetPackageItemExtension(UI_OccupationView.URL, typeof(UI_OccupationView));
            UIObjectFactory.SetPackageItemExtension(UI_KingOccCom.URL, typeof(UI_KingOccCom));
            UIObjectFactory.SetPackageItemExtension(UI_rankView.URL, typeof(UI_rankView));
            UIObjectFactory.SetPackageItemExtension(UI_handComItem.URL, typeof(UI_handComItem));
        }
    }
}
