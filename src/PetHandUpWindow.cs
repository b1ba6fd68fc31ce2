/*
 * Lets the player pick a pet of one pet type and submit it for practice. Show takes a
 * ConfigPracticePetVO, lists the player's pets that match that type, and asks the server for
 * current practice info. RefreshView stores the reply in cmdInfo, shows any pet already in
 * practice as a single row, and requests the PetCultivate ranking. Clicking a row sets selectPet,
 * and the hand-up button opens a notice whose callback sends ReqPracticePetUp for that pet. The
 * handlers share the selectPet, cmdInfo and currentPetCfg fields, and the PetDataUpdate event
 * re-runs the pet filter.
 */
using System.Collections.Generic;
using UnityEngine;
using ILGame;
using BrinoVex;

public class PetHandUpWindow : UIBaseViewMode
{
	private UI_LimitActivity.UI_PetHandUpWindow window;

	public override string name
	{
		get { return "PetHandUpWindow"; }
	}

	public override string Package
	{
		get { return "UI_LimitActivity"; }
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

	public override EUILayer UILayer
	{
		get { return EUILayer.Middle; }
	}

	public override EUILiveModel UILiveModel
	{
		get { return EUILiveModel.HideDispose; }
	}

	public override void Init()
	{
		base.Init();
		window = getUiWindow<UI_LimitActivity.UI_PetHandUpWindow>();
		AddBlackView();
		InitData();
		InitList();
		InitBtns();
		window.m_handUpTIpsText.title = 60124.GetStringByLangID();
	}

	private ConfigPracticePetVO currentPetCfg;
	private List<PetData> petData;//筛选出来的宠物

	void InitBtns()
	{
		window.m_closeBtn.onClick.Add(CloseView);
		window.m_handUpBtn.onClick.Add(HandUpPet);
	}

	void HandUpPet(FairyGUI.EventContext context)
	{
		// The name shown in the prompt comes from the enemy config found through the pet type's
		// former enemyBaseId.
		var cfg = HotSingleton<ConfigPetTypeMgr>.Ins.getVO(currentPetCfg.PetTypeID);
		var name = HotSingleton<ConfigEnemyBaseMgr>.Ins.getCfgByFormerId(cfg.enemyBaseId).name.GetStringByLangID();
        if (selectPet== null)
            return;
		// A cmdInfo.Id of 0 means no pet is in practice yet, which gives the 50205 prompt with the
		// pet name; otherwise the 50206 prompt is used. Both pass HandUpPetCmd as the notice
		// window's callback.
		if (cmdInfo.Id == 0)
		{
			HotSingleton<TipsMgr>.Ins.OpenNoticeWindow(string.Format(50205.GetStringByLangID(), name), 10008.FormatStringByLangID(), HandUpPetCmd);
		}
		else
		{
			HotSingleton<TipsMgr>.Ins.OpenNoticeWindow(50206.GetStringByLangID(), 10008.FormatStringByLangID(), HandUpPetCmd);
		}
	}

	private ProtoVO.AckPracticePetInfo cmdInfo;

	void HandUpPetCmd()
	{
        // selectPet is checked again because RefreshView can clear it between opening the notice
        // and the callback running.
        if (selectPet != null)
        {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqPracticePetUp(selectPet.Id);
        }
	}

	void CloseView(FairyGUI.EventContext context)
	{
		Singleton<WindowManager>.Instance.Close<PetHandUpWindow>();
	}

	void InitList()
	{
		window.m_selectPetList.itemRenderer = SelectPetRender;
		window.m_handUpPetList.itemRenderer = HandUpPetRender;
	}

	void HandUpPetRender(int index, FairyGUI.GObject item)
	{
		var name = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(cmdInfo.Id).name.GetStringByLangID();
		var transmigration = 0;
		// From FirstTransmigratedLevel on, transmigration is ceil((Lv - L) / L), where L is
		// LevelsPerTransmigration. If L were 100, Lv 250 would give ceil(1.5) = 2 and Lv 200 would
		// give 1.
		if (cmdInfo.Lv >= Global.FirstTransmigratedLevel)
		{
			transmigration = (int) (System.Math.Ceiling((float)(cmdInfo.Lv - Global.LevelsPerTransmigration)/ Global.LevelsPerTransmigration));
		}

		// The level within the current cycle is Lv mod L, and exact multiples show L instead of 0.
		// With L at 100, Lv 250 shows 50 and Lv 200 shows 100.
		var level = cmdInfo.Lv % Global.LevelsPerTransmigration == 0 ? Global.LevelsPerTransmigration : cmdInfo.Lv % Global.LevelsPerTransmigration;
		// cmdInfo.Id serves both for the name lookup and as the enemy base id for the avatar, and
		// the score from the reply is shown as the fight value.
		SetPetItem(item, name, cmdInfo.Binding, cmdInfo.Blood, transmigration, level, cmdInfo.Score, cmdInfo.Id);
	}

	void SelectPetRender(int index, FairyGUI.GObject item)
	{
		var data = petData[index];
		SetPetItem(item, data);
		// The row keeps its PetData so SelectPet can read the clicked pet back from the event
		// sender.
		item.data = data;
		item.onClick.Add(SelectPet);
	}

	void SelectPet(FairyGUI.EventContext context)
	{
		selectPet = (PetData) ((FairyGUI.GObject) context.sender).data;
	}

	void SetPetItem(FairyGUI.GObject item, PetData data)
	{
		(item as UI_LimitActivity.UI_petHandUpBtn).selected = false;
		var goItem = item as UI_LimitActivity.UI_petHandUpBtn;
		goItem.m_petName.text = data.Name;
		goItem.m_bindState.GetController("bindStateCon").selectedIndex = data.Binding;
		goItem.m_petGrowState.GetController("petGrowUpStateCon").selectedIndex = data.Blood;
		goItem.m_petLevel.SetVar("transmigration", data.Transmigration.ToString()).SetVar("level", data.Level.ToString())
			.FlushVars();
		// The fight value here is computed locally with returnPetFightingNew and argument 2,
		// whereas the other overload shows the score sent by the server.
		goItem.m_fightNum.SetVar("num", HotSingleton<PetModel>.Ins.returnPetFightingNew(data, 2).ToString()).FlushVars();
		goItem.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
		goItem.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
		goItem.m_PetAvatar.GetController("qualityCon").selectedIndex =
			HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).petQuality;
		goItem.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public",
			HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).icon_pethead);
	}

	void SetPetItem(FairyGUI.GObject item, string name, int bind, int blood, int transmigration, int level, double fight, int enemyBaseId)
	{
		var goItem = item as UI_LimitActivity.UI_petHandUpBtn;
		goItem.m_petName.text = name;
		goItem.m_bindState.GetController("bindStateCon").selectedIndex = bind;
		goItem.m_petGrowState.GetController("petGrowUpStateCon").selectedIndex = blood;
		goItem.m_petLevel.SetVar("transmigration", transmigration.ToString()).SetVar("level", level.ToString()).FlushVars();
		goItem.m_fightNum.SetVar("num", fight.ToString()).FlushVars();
		goItem.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
		goItem.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
		goItem.m_PetAvatar.GetController("qualityCon").selectedIndex =
			HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(enemyBaseId).petQuality;
		goItem.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(enemyBaseId).icon_pethead);
	}

	void InitData()
	{
	}

	public override void Show(params object[] data)
	{
		base.Show(data);
		// data[0] is read unconditionally, so Show needs at least one argument. Any other type
		// leaves currentPetCfg unchanged and skips the list update, but the info request below
		// still goes out.
		if (data[0] is ConfigPracticePetVO)
		{
			currentPetCfg = data[0] as ConfigPracticePetVO;
			UpdatePetData();
		}

		HotSingleton<ProxyMgr>.Ins.activityProxy.ReqPracticePetInfo();
	}

	public override void AddListener()
	{
		EventDispatcher.AddEventListener<ProtoVO.AckPracticePetInfo>(EventID.ACTIVITY_PRACTICEPETINFO_UPDATE, RefreshView);
		// PetDataUpdate re-runs the filter for the current type and relies on currentPetCfg having
		// been set by Show.
		EventDispatcher.AddEventListener(EventID.PetDataUpdate, UpdatePetData);
		base.AddListener();
	}

	public override void RemoveListener()
	{
		EventDispatcher.RemoveEventListener<ProtoVO.AckPracticePetInfo>(EventID.ACTIVITY_PRACTICEPETINFO_UPDATE, RefreshView);
		EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, UpdatePetData);
		base.RemoveListener();
	}

	PetData selectPet;

	void UpdatePetData()
	{
		petData = GetPetListByPetTypeId(currentPetCfg.PetTypeID);
		window.m_selectPetList.numItems = petData.Count;
	}

	List<PetData> GetPetListByPetTypeId(int petId)
	{
		var allPet = HotSingleton<PetModel>.Ins.getPetListData();
		var tarPet = new List<PetData>();
		var cfg = HotSingleton<ConfigPetTypeMgr>.Ins.getVO(petId);
		// Pets match when their EnemyBaseId equals the id of the config found from the type's
		// former enemyBaseId, not that enemyBaseId itself.
		var enemyCfg = HotSingleton<ConfigEnemyBaseMgr>.Ins.getCfgByFormerId(cfg.enemyBaseId);
		foreach (var item in allPet)
		{
			if (enemyCfg.id == item.EnemyBaseId)
			{
				tarPet.Add(item);
			}
		}

		return tarPet;
	}

	void RefreshView(ProtoVO.AckPracticePetInfo obj)
	{
		cmdInfo = obj;
		// When a pet is already practicing, its row is drawn and any pending selection is dropped.
		// With Id 0 the hand-up list is left as it was.
		if (cmdInfo.Id != 0)
		{
			window.m_handUpPetList.numItems = 1;
			selectPet = null;
		}

		// A ranking request goes out after every practice-info reply, whatever its contents.
		HotSingleton<ProxyMgr>.Ins.rankingProxy.ReqRank(RankingType.PetCultivate);
	}


	public override void Close()
	{
		base.Close();
	}
}
