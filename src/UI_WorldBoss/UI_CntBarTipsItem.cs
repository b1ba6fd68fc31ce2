/*
 * Wraps a small item whose only cached child is the text field at index 1, read after the base
 * constructor has built the children.
 */
namespace UI_WorldBoss
{
	public class UI_CntBarTipsItem : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_txt_content;
		public const string URL = "ui://3wn4rxy86qmg31";

		public static UI_CntBarTipsItem CreateInstance()
		{
			return (UI_CntBarTipsItem)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntBarTipsItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_txt_content = (FairyGUI.GTextField)this.GetChildAt(1);
		}
	}
}
