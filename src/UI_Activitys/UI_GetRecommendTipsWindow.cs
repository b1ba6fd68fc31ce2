/*
 * Binds the GetRecommendTipsWindow dialog. After FairyGUI builds it from XML, ConstructFromXML
 * stores three buttons and two rich-text fields by child position.
 */
namespace UI_Activitys
{
	public class UI_GetRecommendTipsWindow : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_DeleteRole;
		public FairyGUI.GButton m_cancelButton;
		public FairyGUI.GButton m_sureButton;
		public FairyGUI.GRichTextField m_contentText;
		public FairyGUI.GRichTextField m_tipsText;
		public const string URL = "ui://br60o1wyupkt1s";

		public static UI_GetRecommendTipsWindow CreateInstance()
		{
			return (UI_GetRecommendTipsWindow)FairyGUI.UIPackage.CreateObject("UI_Activitys", "GetRecommendTipsWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The first three children have no field. Children 3 to 7 must keep this order and
			// type, or the cast throws.
			m_DeleteRole = (FairyGUI.GButton)GetChildAt(3);
			m_cancelButton = (FairyGUI.GButton)GetChildAt(4);
			m_sureButton = (FairyGUI.GButton)GetChildAt(5);
			m_contentText = (FairyGUI.GRichTextField)GetChildAt(6);
			m_tipsText = (FairyGUI.GRichTextField)GetChildAt(7);
		}
	}
}
