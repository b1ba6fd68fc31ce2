/*
 * HUD window that stays alive permanently and shows word tips. Show expects a TipsParam in
 * data[0]; its WordTips kind switches to page 0 and pops the content through a TipsWord created
 * once in Init. A Show call without data closes the window through WindowManager.
 */
using UI_Public;
using BrinoVex;

namespace ILGame
{
	public class TipsWindow : UIWindowBase
	{
		public override string name
		{
			get
			{
				return "TipsWindow";
			}
		}

		public override string Package
		{
			get
			{
				return "UI_Public";
			}
		}

		public override EUILayer UILayer
		{
			get
			{
				return EUILayer.HUD;
			}
		}

		public override EUILiveModel UILiveModel
		{
			get
			{
				return EUILiveModel.Forever;
			}
		}

		public override void Init()
		{
			this.window = base.getUiWindow<UI_TipsWindow>();
			this.initView();
		}

		public override void AddListener()
		{
		}

		public override void RemoveListener()
		{
		}

		public override void Show(params object[] data)
		{
			// The base window is always shown with an empty argument array; the real arguments are
			// handled below.
			base.Show(new object[0]);
			if (data != null && data.Length > 0)
			{
				// data[0] must be a TipsParam, because viewType is read from it right away.
				this.m_tipsParam = (data[0] as TipsParam);
				this.m_viewType = this.m_tipsParam.viewType;
				this.refreshView();
				return;
			}
			this.onClickCloseBtn();
		}

		private void initView()
		{
			this.m_tipsWordView = new global::TipsWord();
			this.m_tipsWordView.Init(this.window);
		}

		private void refreshView()
		{
			// This is the only view type handled; other types leave the window's content
			// unchanged.
			if (this.m_viewType == TipsViewType.WordTips)
			{
				this.window.m_tipsCtrl.selectedIndex = 0;
				TipsWordParam obj = new TipsWordParam(this.m_tipsParam.content);
				this.m_tipsWordView.Popup(obj);
			}
		}

		private void onClickCloseBtn()
		{
			Singleton<WindowManager>.Instance.Close<TipsWindow>();
		}

		public override void Close()
		{
			base.Close();
			// Clears m_bagItem when the window closes.
			this.m_bagItem = null;
		}

		private UI_TipsWindow window;

		private TipsViewType m_viewType;

		private TipsParam m_tipsParam;

		private Item m_bagItem;

		private global::TipsWord m_tipsWordView;
	}
}
