/*
 * petReheatMaterItem2 reads m_textCon, m_item and m_num from the same positions as
 * UI_petReheatMaterItem. It adds a title text at child 5 and a toggle at child 6.
 */
namespace UI_Pet
{
	public class UI_petReheatMaterItem2 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_textCon;
		public FairyGUI.GButton m_item;
		public FairyGUI.GTextField m_num;
		public FairyGUI.GTextField m_titleText;
		public UI_PetSettingToggle m_toggleBtn;
		public const string URL = "ui://cgim7o6caapzbgc";

		public static UI_petReheatMaterItem2 CreateInstance()
		{
			return (UI_petReheatMaterItem2)FairyGUI.UIPackage.CreateObject("UI_Pet", "petReheatMaterItem2");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_textCon = this.GetControllerAt(1);
			this.m_item = (FairyGUI.GButton)this.GetChildAt(0);
			this.m_num = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_titleText = (FairyGUI.GTextField)this.GetChildAt(5);
			// The toggle is cast to UI_PetSettingToggle, so child 6 must be created as that class.
			this.m_toggleBtn = (UI_PetSettingToggle)this.GetChildAt(6);
		}
	}
}
