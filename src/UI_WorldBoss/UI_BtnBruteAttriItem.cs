/*
 * Wraps a button item from UI_WorldBoss that holds a nested button, a name text and two progress
 * bars, which ConstructFromXML caches by their child positions.
 */
namespace UI_WorldBoss
{
	public class UI_BtnBruteAttriItem : FairyGUI.GButton
	{
		public FairyGUI.GButton m_item;
		public FairyGUI.GTextField m_txt_name;
		public FairyGUI.GProgressBar m_bar_back;
		public FairyGUI.GProgressBar m_bar_front;
		public const string URL = "ui://3wn4rxy8qv3t41";

		public static UI_BtnBruteAttriItem CreateInstance()
		{
			return (UI_BtnBruteAttriItem)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "BtnBruteAttriItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_item = (FairyGUI.GButton)this.GetChildAt(1);
			this.m_txt_name = (FairyGUI.GTextField)this.GetChildAt(2);
			// The two bars sit at adjacent indexes 3 and 4, and index 0 is not cached.
			this.m_bar_back = (FairyGUI.GProgressBar)this.GetChildAt(3);
			this.m_bar_front = (FairyGUI.GProgressBar)this.GetChildAt(4);
		}
	}
}
