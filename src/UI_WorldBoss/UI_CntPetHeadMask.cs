/*
 * Wraps a mask component; ConstructFromXML caches its first child as a button, and UI_CntPetHead
 * reaches it through its m_head field.
 */
namespace UI_WorldBoss
{
	public class UI_CntPetHeadMask : FairyGUI.GComponent
	{
		public FairyGUI.GButton m_PetAvatar;
		public const string URL = "ui://3wn4rxy8y8k71t";

		public static UI_CntPetHeadMask CreateInstance()
		{
			return (UI_CntPetHeadMask)FairyGUI.UIPackage.CreateObject("UI_WorldBoss", "CntPetHeadMask");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_PetAvatar = (FairyGUI.GButton)this.GetChildAt(0);
		}
	}
}
