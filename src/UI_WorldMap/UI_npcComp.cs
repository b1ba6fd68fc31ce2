/*
 * Wraps a component with one controller, a loader at child 0 and a title text at child 1, cached
 * by ConstructFromXML once the base class has built them.
 */
namespace UI_WorldMap
{
	public class UI_npcComp : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_npcType;
		public FairyGUI.GLoader m_icon;
		public FairyGUI.GTextField m_title;
		public const string URL = "ui://5jvcrgevis3i5p";

		public static UI_npcComp CreateInstance()
		{
			return (UI_npcComp)FairyGUI.UIPackage.CreateObject("UI_WorldMap", "npcComp");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_npcType = this.GetControllerAt(0);
			this.m_icon = (FairyGUI.GLoader)this.GetChildAt(0);
			this.m_title = (FairyGUI.GTextField)this.GetChildAt(1);
		}
	}
}
