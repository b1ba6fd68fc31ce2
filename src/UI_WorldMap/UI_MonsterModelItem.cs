/*
 * Wraps a monster item with a name label at child 1 and a model container at child 2, both cached
 * by ConstructFromXML after the base class builds them.
 */
namespace UI_WorldMap
{
	public class UI_MonsterModelItem : FairyGUI.GComponent
	{
		public FairyGUI.GLabel m_name;
		public FairyGUI.GComponent m_modelRoot;
		public const string URL = "ui://5jvcrgevds1q49";

		public static UI_MonsterModelItem CreateInstance()
		{
			return (UI_MonsterModelItem)FairyGUI.UIPackage.CreateObject("UI_WorldMap", "MonsterModelItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_name = (FairyGUI.GLabel)this.GetChildAt(1);
			this.m_modelRoot = (FairyGUI.GComponent)this.GetChildAt(2);
		}
	}
}
