/*
 * petSkillShopNewItem is a plain component, not a button. It binds a skill icon, name and
 * description texts, a resource loader with its text, and a buy button to consecutive child
 * indices 1 through 6.
 */
namespace UI_Pet
{
	public class UI_petSkillShopNewItem : FairyGUI.GComponent
	{
		public UI_SkillIcon m_skillIcon;
		public FairyGUI.GTextField m_skillName;
		public FairyGUI.GTextField m_skillDesc;
		public FairyGUI.GLoader m_resourceIcon;
		public FairyGUI.GTextField m_resourceText;
		public FairyGUI.GButton m_buyButton;
		public const string URL = "ui://cgim7o6ccc39bet";

		public static UI_petSkillShopNewItem CreateInstance()
		{
			return (UI_petSkillShopNewItem)FairyGUI.UIPackage.CreateObject("UI_Pet", "petSkillShopNewItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 gets no field, and any change to the child order shifts every index read
			// below.
			this.m_skillIcon = (UI_SkillIcon)this.GetChildAt(1);
			this.m_skillName = (FairyGUI.GTextField)this.GetChildAt(2);
			this.m_skillDesc = (FairyGUI.GTextField)this.GetChildAt(3);
			this.m_resourceIcon = (FairyGUI.GLoader)this.GetChildAt(4);
			this.m_resourceText = (FairyGUI.GTextField)this.GetChildAt(5);
			this.m_buyButton = (FairyGUI.GButton)this.GetChildAt(6);
		}
	}
}
