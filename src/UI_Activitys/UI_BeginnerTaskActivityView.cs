/*
 * Typed wrapper for BeginnerTaskActivityView that binds two controllers and many children by their
 * position in the display list once the package has built it. Several children are cast to wrapper
 * types from this namespace, so those items must already be registered through
 * UI_ActivitysBinder.BindAll, or the casts fail.
 */
namespace UI_Activitys
{
	public class UI_BeginnerTaskActivityView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_taskType;
		public FairyGUI.Controller m_isUnLockCon;
		public FairyGUI.GList m_dayList;
		public FairyGUI.GList m_taskList;
		public FairyGUI.GTextField m_timeContent;
		public FairyGUI.GList m_giftbagBtnList;
		public FairyGUI.GButton m_buyBtn;
		public FairyGUI.GTextField m_preferentialText;
		public FairyGUI.GTextField m_buyCount;
		public FairyGUI.GProgressBar m_progressBar;
		public FairyGUI.GTextField m_progressValue;
		public FairyGUI.GLoader m_interIcon;
		public UI_BeginnerPointBtn m_pointBtn0;
		public UI_BeginnerPointBtn m_pointBtn1;
		public UI_BeginnerPointBtn m_pointBtn2;
		public UI_BeginnerPointBtn m_pointBtn3;
		public UI_beginnerAniItem m_beginnerAniItem;
		public FairyGUI.GMovieClip m_beginnerEffect;
		public const string URL = "ui://br60o1wypl1yrb9v";

		public static UI_BeginnerTaskActivityView CreateInstance()
		{
			return (UI_BeginnerTaskActivityView)FairyGUI.UIPackage.CreateObject("UI_Activitys", "BeginnerTaskActivityView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// The base call runs first, and the lookups below rely on the children and controllers
			// already existing.
			base.ConstructFromXML(xml);

			m_taskType = GetControllerAt(0);
			m_isUnLockCon = GetControllerAt(1);
			// Indices skip 0, 1, 4, 6 to 9, 13 and 16, which have no fields. Each cast throws if
			// the child at that index is of another type, so reordering children in the package
			// breaks these lines.
			m_dayList = (FairyGUI.GList)GetChildAt(2);
			m_taskList = (FairyGUI.GList)GetChildAt(3);
			m_timeContent = (FairyGUI.GTextField)GetChildAt(5);
			m_giftbagBtnList = (FairyGUI.GList)GetChildAt(10);
			m_buyBtn = (FairyGUI.GButton)GetChildAt(11);
			m_preferentialText = (FairyGUI.GTextField)GetChildAt(12);
			m_buyCount = (FairyGUI.GTextField)GetChildAt(14);
			m_progressBar = (FairyGUI.GProgressBar)GetChildAt(15);
			m_progressValue = (FairyGUI.GTextField)GetChildAt(17);
			m_interIcon = (FairyGUI.GLoader)GetChildAt(18);
			// The four point buttons sit at consecutive indices 19 to 22. Each cast succeeds only
			// if BeginnerPointBtn is registered.
			m_pointBtn0 = (UI_BeginnerPointBtn)GetChildAt(19);
			m_pointBtn1 = (UI_BeginnerPointBtn)GetChildAt(20);
			m_pointBtn2 = (UI_BeginnerPointBtn)GetChildAt(21);
			m_pointBtn3 = (UI_BeginnerPointBtn)GetChildAt(22);
			// Cast to a class that is registered in BindAll with a literal URL, not a URL
			// constant.
			m_beginnerAniItem = (UI_beginnerAniItem)GetChildAt(23);
			m_beginnerEffect = (FairyGUI.GMovieClip)GetChildAt(24);
		}
	}
}
