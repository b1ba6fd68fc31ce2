/*
 * Binds two controllers and ten children of the petOneAttriShow component to fields, so callers
 * can set each shown value directly. CreateInstance creates the component through the UIPackage,
 * and ConstructFromXML must run the base construction before any lookup by index.
 */
namespace UI_Pet
{
	public class UI_petOneAttriShow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_petGrowUpStateCon;
		public FairyGUI.Controller m_nowOrMelt;
		public FairyGUI.GButton m_title;
		public FairyGUI.GButton m_petGrowState;
		public FairyGUI.GButton m_hp;
		public FairyGUI.GButton m_atk;
		public FairyGUI.GButton m_def;
		public FairyGUI.GButton m_dex;
		public FairyGUI.GButton m_fighting;
		public FairyGUI.GButton m_rate;
		public FairyGUI.GButton m_petBindState;
		public FairyGUI.GComponent m_petModel;
		public const string URL = "ui://cgim7o6csto3ay";

		public static UI_petOneAttriShow CreateInstance()
		{
			return (UI_petOneAttriShow)FairyGUI.UIPackage.CreateObject("UI_Pet", "petOneAttriShow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers are read by position, so indices 0 and 1 must stay in this order in the
			// component or the two fields swap roles.
			this.m_petGrowUpStateCon = this.GetControllerAt(0);
			this.m_nowOrMelt = this.GetControllerAt(1);
			// The child at index 0 has no field, and the types at indices 1 through 10 must match
			// these casts or an InvalidCastException is thrown.
			this.m_title = (FairyGUI.GButton)this.GetChildAt(1);
			this.m_petGrowState = (FairyGUI.GButton)this.GetChildAt(2);
			this.m_hp = (FairyGUI.GButton)this.GetChildAt(3);
			this.m_atk = (FairyGUI.GButton)this.GetChildAt(4);
			this.m_def = (FairyGUI.GButton)this.GetChildAt(5);
			this.m_dex = (FairyGUI.GButton)this.GetChildAt(6);
			this.m_fighting = (FairyGUI.GButton)this.GetChildAt(7);
			this.m_rate = (FairyGUI.GButton)this.GetChildAt(8);
			this.m_petBindState = (FairyGUI.GButton)this.GetChildAt(9);
			this.m_petModel = (FairyGUI.GComponent)this.GetChildAt(10);
		}
	}
}
