/*
 * Binds studySkillButton's UI_SkillIcon, skill name text, price text and coin loader. Each is read
 * from a fixed child position after base construction.
 */
namespace UI_Pet
{
	public class UI_studySkillButton : FairyGUI.GButton
	{
		public UI_SkillIcon m_petSkillIcon;
		public FairyGUI.GTextField m_petSkillName;
		public FairyGUI.GTextField m_priceNum;
		public FairyGUI.GLoader m_coinIcon;
		public const string URL = "ui://cgim7o6cpa1v6g";

		public static UI_studySkillButton CreateInstance()
		{
			return (UI_studySkillButton)FairyGUI.UIPackage.CreateObject("UI_Pet", "studySkillButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_petSkillIcon = (UI_SkillIcon)this.GetChildAt(1);
			this.m_petSkillName = (FairyGUI.GTextField)this.GetChildAt(2);
			// Children 3 and 5 are skipped, so the price text is at 4 and the coin loader at 6.
			this.m_priceNum = (FairyGUI.GTextField)this.GetChildAt(4);
			this.m_coinIcon = (FairyGUI.GLoader)this.GetChildAt(6);
		}
	}
}
