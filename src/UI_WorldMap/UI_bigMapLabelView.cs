/*
 * Wraps a label view with two loaders at children 0 and 1, cached as m_targetPoint and m_playerPos
 * by ConstructFromXML after the base class builds them.
 */
namespace UI_WorldMap
{
	public class UI_bigMapLabelView : FairyGUI.GComponent
	{
		public FairyGUI.GLoader m_targetPoint;
		public FairyGUI.GLoader m_playerPos;
		public const string URL = "ui://5jvcrgevrw4z54";

		public static UI_bigMapLabelView CreateInstance()
		{
			return (UI_bigMapLabelView)FairyGUI.UIPackage.CreateObject("UI_WorldMap", "bigMapLabelView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_targetPoint = (FairyGUI.GLoader)this.GetChildAt(0);
			this.m_playerPos = (FairyGUI.GLoader)this.GetChildAt(1);
		}
	}
}
