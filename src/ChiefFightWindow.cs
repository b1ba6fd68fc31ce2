/*
 * Hosts the tribe fight entry window: Init builds ChiefMainView and ChiefRewardView over the same
 * UI window, Show requests the main UI data, and each ACTIVITY_CHIEFMAINUI_UPDATE acknowledgement
 * is forwarded to both sub-views.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using Spine.Unity;
using UI_ChiefFight;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using EventDispatcher = BrinoVex.EventDispatcher;

public class ChiefFightWindow : UIBaseViewMode
{
	public override string name => "ChiefFightWindow";
	public override string Package => "UI_ChiefFight";
	public override List<string> DependPackageList => new List<string>
	{
		"UI_Public",
		"UI_Common"
	};
	public override EUILayer UILayer => EUILayer.Middle;
	public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;
	private UI_ChiefFightWindow window;
	private UI_ChiefMainView chiefMainViewUI;
	private ChiefMainView chiefMainView;
	private UI_ChiefRewardView chiefRewardViewUI;
	private ChiefRewardView chiefRewardView;

	public override void Init()
	{
		base.Init();
		window = getUiWindow<UI_ChiefFightWindow>();
		AddBlackView();
		InitBtns();
		chiefMainView = new ChiefMainView();
		chiefMainView?.Init(window, this);
		chiefRewardView = new ChiefRewardView();
		chiefRewardView?.Init(window, this);
	}

	private void InitBtns()
	{
		// The close button is found by its child name inside the background component.
		SetCloseBtn(window.m_bg.GetChild("closeButton"));
	}

	public override void AddListener()
	{
		EventDispatcher.AddEventListener<AckTribeMainUi>(EventID.ACTIVITY_CHIEFMAINUI_UPDATE, RefreshView);
		base.AddListener();
	}

	public override void RemoveListener()
	{
		// Must mirror AddListener so that no handler outlives the window.
		EventDispatcher.RemoveEventListener<AckTribeMainUi>(EventID.ACTIVITY_CHIEFMAINUI_UPDATE, RefreshView);
		base.RemoveListener();
	}

	public override void Show(params object[] data)
	{
		base.Show(data);
		HotSingleton<ProxyMgr>.Ins.chiefProxy.ReqTribeMainUi();
	}

	private void RefreshView(AckTribeMainUi obj)
	{
		// Both sub-views receive the same acknowledgement, the main view first and then the reward
		// view.
		chiefMainView?.RefreshView(obj);
		chiefRewardView?.RefreshView(obj);
	}

	public override void Close()
	{
		base.Close();
	}
}
