/*
 * Lets the player pick one of their pets for a dispatch slot and then either dispatch it or undo
 * the dispatch. Init loads the player's pets sorted by quality and wires the buttons and the list
 * renderer. Show takes a SelectPetData holding the slot position and the current pet, and setting
 * numItems then draws each pet row. Clicking a row replaces selectPetData with that row's slot and
 * pet id. The confirm or down button then sends a dispatch request for it and closes the window.
 */
using System.Collections.Generic;
using UnityEngine;
using ILGame;
using BrinoVex;

public class PetDisPatchSelectWindow : UIBaseViewMode
{
	private UI_LimitActivity.UI_PetDisPatchSelectWindow window;

	public override string name
	{
		get { return "PetDisPatchSelectWindow"; }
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
		// The pet list is loaded and sorted only in Init, not in Show, so it reflects the player's
		// pets at initialisation.
		window = getUiWindow<UI_LimitActivity.UI_PetDisPatchSelectWindow>();
		base.Init();
		AddBlackView();
		InitData();
		InitBtns();
		InitList();
	}

	private List<PetData> petDataList;

	void InitList()
	{
		window.m_petList.itemRenderer = PetRender;
	}

	void PetRender(int index, FairyGUI.GObject item)
	{
		var goItem = item as UI_LimitActivity.UI_petDisPatchSelectBtn;
		var petData = petDataList[index];
		// A row is highlighted when its pet id equals the one in selectPetData, which starts as
		// the pet passed in to Show.
		goItem.selected = selectPetData.petId == petData.Id;
		goItem.m_petHead.GetController("showPetHeadCon").selectedIndex = 1;
		goItem.m_petHead.GetController("isShowNumCon").selectedIndex = 0;
		goItem.m_petHead.GetController("qualityCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(petData.EnemyBaseId).petQuality;
		goItem.m_petHead.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(petData.EnemyBaseId).icon_pethead);
		goItem.m_petName.text = petData.Name;
		// Each row carries its own SelectPetData with the current slot and the row's pet id, so
		// picking a row keeps the slot and swaps only the pet.
		SelectPetData _selectPetData = new SelectPetData();
		_selectPetData.pos = selectPetData.pos;
		_selectPetData.petId = petData.Id;
		goItem.data = _selectPetData;
		goItem.onClick.Add(SelectPet);
	}

	void SelectPet(FairyGUI.EventContext context)
	{
		// Replaces the selection with the clicked row's object itself rather than copying its
		// fields.
		selectPetData = (SelectPetData) ((FairyGUI.GObject) context.sender).data;
	}

	void InitBtns()
	{
		window.m_closeBtn.onClick.Add(CloseView);
		window.m_confirmBtn.onClick.Add(ConfirmClick);
		window.m_downBtn.onClick.Add(DownClick);
	}

	void DownClick(FairyGUI.EventContext context)
	{
		// A pet id of 0 (the SelectPetData default) or -1 counts as no selection, and the click
		// does nothing.
		if (selectPetData.petId == 0 || selectPetData.petId == -1)
		{
			return;
		}

		// Sends the UnDispatch state with the selected slot and pet, then closes without waiting
		// for a reply.
		HotSingleton<ProxyMgr>.Ins.petProxy.ReqPetDispatch((int)EPetStateDispatch.UnDispatch, selectPetData.pos, selectPetData.petId);
		CloseView();
	}

	void ConfirmClick(FairyGUI.EventContext context)
	{
		if (selectPetData.petId == 0 || selectPetData.petId == -1)
		{
			return;
		}

		HotSingleton<ProxyMgr>.Ins.petProxy.ReqPetDispatch((int)EPetStateDispatch.Dispatching, selectPetData.pos, selectPetData.petId);
		CloseView();
	}

	void CloseView()
	{
		Singleton<WindowManager>.Instance.Close<PetDisPatchSelectWindow>();
	}

	void InitData()
	{
		var temp = HotSingleton<PetModel>.Ins.getPetListData();
		// Orders pets by petQuality from high to low. Equal qualities compare as 0, and List.Sort
		// is unstable, so pets of the same quality may appear in any order.
		System.Comparison<PetData> comparison = delegate(PetData item1, PetData item2)
		{
			var data1 = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(item1.EnemyBaseId);
			var data2 = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(item2.EnemyBaseId);
			if (data1.petQuality > data2.petQuality)
				return -1;
			else if (data1.petQuality < data2.petQuality)
				return 1;
			else
				return 0;
		};
		// List.Sort works in place, so the list returned by getPetListData is itself reordered and
		// kept as petDataList.
		temp.Sort(comparison);
		petDataList = temp;
	}

	private SelectPetData selectPetData = new SelectPetData();

	public class SelectPetData
	{
		/// <summary>
		/// Defaults to 0, which the buttons treat as no pet chosen.
		/// </summary>
		public int petId;
		public int pos = Global.Value_1;
		public int petState = -1;
	}

	public override void Show(params object[] data)
	{
		base.Show(data);
		if (data != null)
		{
			// data[0] is expected to be a SelectPetData; the as-cast gives null for anything else.
			selectPetData = data[Global.Value_0] as SelectPetData;
			// Setting numItems renders every row, so the selection is assigned first for
			// PetRender's highlight check.
			window.m_petList.numItems = petDataList.Count;
		}
	}

	public override void AddListener()
	{
		base.AddListener();
	}

	public override void RemoveListener()
	{
		base.RemoveListener();
	}

	public override void Close()
	{
		base.Close();
	}

	int SortItem(PetData item1, PetData item2)
	{
		var data1 = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(item1.EnemyBaseId);
		var data2 = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(item2.EnemyBaseId);
		if (data1.petQuality > data2.petQuality)
			return 1;
		else
			return 0;
	}
}
