/*
 * Registers each UI_WorldMap bound type as the extension for its package item URL, so FairyGUI
 * builds those items as these classes and runs their ConstructFromXML.
 */
namespace UI_WorldMap
{
	public class UI_WorldMapBinder
	{
		/// <summary>
		/// Must run before any of these items is created; otherwise CreateInstance and the child
		/// casts in UI_WorldMapWindow and UI_WorldPageView throw InvalidCastException.
		/// </summary>
		public static void BindAll()
		{
			// Four entries pass a literal URL string instead of a URL constant, so they must be
			// kept in step with the package by hand.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://5jvcrgev7s13x", typeof(UI_BackButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_VillageName.URL, typeof(UI_VillageName));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_WorldMapWindow.URL, typeof(UI_WorldMapWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LevelPageView.URL, typeof(UI_LevelPageView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://5jvcrgevds1q43", typeof(UI_CatchPetPageView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_MonsterModelItem.URL, typeof(UI_MonsterModelItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_npcComp.URL, typeof(UI_npcComp));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://5jvcrgevk5nv5e", typeof(UI_BigMapScroll));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_WorldPageView.URL, typeof(UI_WorldPageView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_WorldNamePoint.URL, typeof(UI_WorldNamePoint));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_mapBtn.URL, typeof(UI_mapBtn));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_bigMapLabelView.URL, typeof(UI_bigMapLabelView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://5jvcrgevrw4z55", typeof(UI_BigMapView));
		}
	}
}
