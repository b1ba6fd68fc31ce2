/*
 * Wraps a smaller button item with a background image, a name text and a grade button; unlike
 * UI_CntPetItem, it has no list or nested head and uses different child indexes.
 */
namespace UI_WorldBoss
{
	public class UI_CntPetItem2 : FairyGUI.GButton
	{
		public FairyGUI.GImage m_petItem_bg;
		public FairyGUI.GTextField m_txt_name;
		public FairyGUI.GButton m_gradeButton;
		public const string URL = "ui://3wn4rxy8w45m4r";

		public static UI_CntPetItem2 CreateInstance()
		{
			return (UI_CntPetItem2)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntPetItem2");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_petItem_bg = (FairyGUI.GImage)this.GetChildAt(0);
			this.m_txt_name = (FairyGUI.GTextField)this.GetChildAt(1);
			this.m_gradeButton = (FairyGUI.GButton)this.GetChildAt(4);
		}
	}
}
