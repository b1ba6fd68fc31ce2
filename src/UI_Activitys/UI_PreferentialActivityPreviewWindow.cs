/*
 * Binds the PreferentialActivityPreviewWindow, whose content is a single nested
 * UI_CollectShopActivityView cached from child 1.
 */
namespace UI_Activitys
{
	public class UI_PreferentialActivityPreviewWindow : FairyGUI.GComponent
	{
		public UI_CollectShopActivityView m_view;
		public const string URL = "ui://br60o1wyj2l337";

		public static UI_PreferentialActivityPreviewWindow CreateInstance()
		{
			return (UI_PreferentialActivityPreviewWindow)FairyGUI.UIPackage.CreateObject("UI_Activitys", "PreferentialActivityPreviewWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 is not bound. The cast needs UI_CollectShopActivityView registered with
			// FairyGUI's object factory.
			m_view = (UI_CollectShopActivityView)GetChildAt(1);
		}
	}
}
