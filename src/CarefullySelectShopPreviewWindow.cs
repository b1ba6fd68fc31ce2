/*
 * A top-layer preview popup from the UI_Activitys package that depends on UI_Public. Its two
 * buttons are wired once in Init and both close the popup. Show, AddListener, RemoveListener and
 * Close only defer to the base class.
 */
using System.Collections.Generic;
using UnityEngine;
using ILGame;
using BrinoVex;


public class CarefullySelectShopPreviewWindow : UIBaseViewMode
	{
		private UI_Activitys.UI_CarefullySelectShopPreviewWindow window;

		public override string name {
			get { return "CarefullySelectShopPreviewWindow"; }
		}

		public override string Package {
			get { return "UI_Activitys"; }
		}
		
		public override EUILayer UILayer {
			get { return EUILayer.Top; }
		}
		public override EUILiveModel UILiveModel
		{
			get { return EUILiveModel.HideDispose; }
		}

		public override List<string> DependPackageList
		{
			get
			{
				var list = new List<string>();
				list.Add("UI_Public");
				return list;
			}
		}

		public override void Init () {
			base.Init ();
			window = getUiWindow<UI_Activitys.UI_CarefullySelectShopPreviewWindow>();
			window.m_closeBtn.onClick.Add(onClickCloseBtn);
			window.m_lookBtn.onClick.Add(onClickGotoBtn);
		}

		public override void AddListener () {
			base.AddListener ();
		}

		public override void RemoveListener () {
			base.RemoveListener ();
		}

		public override void Show (params object[] data) {
			base.Show (data);
		}

		void onClickCloseBtn()
		{
			Singleton<WindowManager>.Instance.Close<CarefullySelectShopPreviewWindow>();
            // This event fires only from the close button; the look button closes without it, so
            // listeners get no notice when the player goes on to CarefullySelectWindow.
            EventID.ACTIVITY_TRIGGERWINDOW_UPDATE.gameEventNotifyAll();//活动板子内容变化
		}

		void onClickGotoBtn()
		{
			// Closes this preview before opening the full window, so the two are never open
			// together through this path.
			Singleton<WindowManager>.Instance.Close<CarefullySelectShopPreviewWindow>();
			Singleton<WindowManager>.Instance.Open<CarefullySelectWindow>();
		}

		public override void Close () {
			base.Close ();
		}

	}
