/*
 * Binds CntHeadCell's six loaders at children 0 to 5, in the order bdg, body, mouth, eye, nose,
 * hair, and binds no controllers.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_CntHeadCell : FairyGUI.GComponent
	{
		public FairyGUI.GLoader m_bdg;
		public FairyGUI.GLoader m_body;
		public FairyGUI.GLoader m_mouth;
		public FairyGUI.GLoader m_eye;
		public FairyGUI.GLoader m_nose;
		public FairyGUI.GLoader m_hair;
		public const string URL = "ui://h3h6a5f085umrbr0";

		public static UI_CntHeadCell CreateInstance()
		{
			return (UI_CntHeadCell)FairyGUI.UIPackage.CreateObject("UI_Public", "CntHeadCell");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Each cast throws InvalidCastException if the child at that index is not a GLoader.
			m_bdg = (FairyGUI.GLoader)GetChildAt(0);
			m_body = (FairyGUI.GLoader)GetChildAt(1);
			m_mouth = (FairyGUI.GLoader)GetChildAt(2);
			m_eye = (FairyGUI.GLoader)GetChildAt(3);
			m_nose = (FairyGUI.GLoader)GetChildAt(4);
			m_hair = (FairyGUI.GLoader)GetChildAt(5);
		}
	}
}
