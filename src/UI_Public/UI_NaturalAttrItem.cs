/*
 * Typed wrapper for the NaturalAttrItem label that caches two controllers and its name, icon and
 * value-list children after base.ConstructFromXML has built them.
 */
namespace UI_Public
{
	public class UI_NaturalAttrItem : FairyGUI.GLabel
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.Controller m_colorText;
		public FairyGUI.GTextField m_attrName;
		public FairyGUI.GLoader m_attrIcon;
		public FairyGUI.GList m_attributeValue;
		public const string URL = "ui://h3h6a5f0wa0ibn9";

		public static UI_NaturalAttrItem CreateInstance()
		{
			return (UI_NaturalAttrItem)FairyGUI.UIPackage.CreateObject("UI_Public", "NaturalAttrItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_colorText = GetControllerAt(1);
			m_attrName = (FairyGUI.GTextField)GetChildAt(0);
			m_attrIcon = (FairyGUI.GLoader)GetChildAt(1);
			// Child 2 is left unbound, so the list is at index 3. Moving children in the layout
			// shifts these indices, and the casts then bind the wrong object or throw
			// InvalidCastException.
			m_attributeValue = (FairyGUI.GList)GetChildAt(3);
		}
	}
}
