/*
 * Registers every bound class of the UI_Equip package with FairyGUI's UIObjectFactory, pairing
 * each class's URL constant with its type. After BindAll runs, creating any of these items yields
 * the bound class, whether it is created directly or as a child inside another component, and that
 * class's ConstructFromXML then fills its typed fields. Call it once, before the first object of
 * this package is created. Objects built earlier stay plain GComponent, and the casts in
 * CreateInstance or in parent views throw InvalidCastException.
 */
using FairyGUI;

namespace UI_Equip
{
    /// <summary>
    /// Maps the UI_Equip package item URLs to their binding classes.
    /// </summary>
    public class UI_EquipBinder
    {
        /// <summary>
        /// The order of the calls does not matter, since nothing is built here. All of them must
        /// complete before any window such as UI_EquipSmithingWindow is created, because that
        /// window casts its nested views to their classes.
        /// </summary>
        public static void BindAll()
        {
            // Each URL is read from the class's own constant, so a class and its registration
            // cannot drift apart in code; only a changed item URL in the package breaks the link.
            UIObjectFactory.SetPackageItemExtension(UI_artifactIdentifyAwardItem.URL, typeof(UI_artifactIdentifyAwardItem));
            UIObjectFactory.SetPackageItemExtension(UI_EquipArtifactGemInlayView.URL, typeof(UI_EquipArtifactGemInlayView));
            UIObjectFactory.SetPackageItemExtension(UI_EquipArtifactRefineView.URL, typeof(UI_EquipArtifactRefineView));
            UIObjectFactory.SetPackageItemExtension(UI_EquipCompoundView.URL, typeof(UI_EquipCompoundView));
            UIObjectFactory.SetPackageItemExtension(UI_EquipSmithingWindow.URL, typeof(UI_EquipSmithingWindow));
            UIObjectFactory.SetPackageItemExtension(UI_EquipArtifactUpLevelSucceedWindow.URL, typeof(UI_EquipArtifactUpLevelSucceedWindow));
            UIObjectFactory.SetPackageItemExtension(UI_composeItem.URL, typeof(UI_composeItem));
            UIObjectFactory.SetPackageItemExtension(UI_materItem.URL, typeof(UI_materItem));
            UIObjectFactory.SetPackageItemExtension(UI_equipResetOperateView.URL, typeof(UI_equipResetOperateView));
            UIObjectFactory.SetPackageItemExtension(UI_EquipMaterialsHaveAccessWindow.URL, typeof(UI_EquipMaterialsHaveAccessWindow));
            UIObjectFactory.SetPackageItemExtension(UI_EquipResetView.URL, typeof(UI_EquipResetView));
            UIObjectFactory.SetPackageItemExtension(UI_equipArtifactUpAttriItem.URL, typeof(UI_equipArtifactUpAttriItem));
            UIObjectFactory.SetPackageItemExtension(UI_EquipInheritWindow.URL, typeof(UI_EquipInheritWindow));
            UIObjectFactory.SetPackageItemExtension(UI_EquipEdgeIdentifyView.URL, typeof(UI_EquipEdgeIdentifyView));
            UIObjectFactory.SetPackageItemExtension(UI_developProgressAddItem.URL, typeof(UI_developProgressAddItem));
            UIObjectFactory.SetPackageItemExtension(UI_haceaccessButton.URL, typeof(UI_haceaccessButton));
            // A parent and every view it casts must all be registered: UI_EquipArtifactWindow
            // needs UI_EquipArtifactIdentifyView, UI_EquipArtifactDevelopView,
            // UI_EquipArtifactGemInlayView, UI_EquipArtifactRefineView and
            // UI_EquipArtifactUpLevelView, and all of them are mapped in this method.
            UIObjectFactory.SetPackageItemExtension(UI_EquipArtifactWindow.URL, typeof(UI_EquipArtifactWindow));
            UIObjectFactory.SetPackageItemExtension(UI_artifactDevelopAttriPro.URL, typeof(UI_artifactDevelopAttriPro));
            UIObjectFactory.SetPackageItemExtension(UI_upLevelSucceedAttriItem.URL, typeof(UI_upLevelSucceedAttriItem));
            UIObjectFactory.SetPackageItemExtension(UI_equipAttriItem.URL, typeof(UI_equipAttriItem));
            UIObjectFactory.SetPackageItemExtension(UI_EquipEdgeCultivateWindow.URL, typeof(UI_EquipEdgeCultivateWindow));
            UIObjectFactory.SetPackageItemExtension(UI_EquipGemCompoundWindow.URL, typeof(UI_EquipGemCompoundWindow));
            UIObjectFactory.SetPackageItemExtension(UI_EquipEdgeUpgradeView.URL, typeof(UI_EquipEdgeUpgradeView));
            UIObjectFactory.SetPackageItemExtension(UI_refineAttriItem.URL, typeof(UI_refineAttriItem));
            UIObjectFactory.SetPackageItemExtension(UI_EquipUpgradeView.URL, typeof(UI_EquipUpgradeView));
            UIObjectFactory.SetPackageItemExtension(UI_EquipGemInlayView.URL, typeof(UI_EquipGemInlayView));
            UIObjectFactory.SetPackageItemExtension(UI_artifactDevelopAttriItem.URL, typeof(UI_artifactDevelopAttriItem));
            UIObjectFactory.SetPackageItemExtension(UI_EquipRefineView.URL, typeof(UI_EquipRefineView));
            UIObjectFactory.SetPackageItemExtension(UI_EquipArtifactDevelopView.URL, typeof(UI_EquipArtifactDevelopView));
            UIObjectFactory.SetPackageItemExtension(UI_EquipEdgeGemInlayView.URL, typeof(UI_EquipEdgeGemInlayView));
            UIObjectFactory.SetPackageItemExtension(UI_EquipArtifactUpLevelView.URL, typeof(UI_EquipArtifactUpLevelView));
            UIObjectFactory.SetPackageItemExtension(UI_EquipInheritEntryView.URL, typeof(UI_EquipInheritEntryView));
            UIObjectFactory.SetPackageItemExtension(UI_EquipArtifactIdentifyView.URL, typeof(UI_EquipArtifactIdentifyView));
            UIObjectFactory.SetPackageItemExtension(UI_artifactRefineAttriItem.URL, typeof(UI_artifactRefineAttriItem));
        }
    }
}
