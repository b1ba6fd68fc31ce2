/*
 * Lets the player assign pet races to a fixed row of family slots, then submit the result. Show
 * asks the pet proxy for the current race list and starts a one-second repeating timer. When the
 * FAMILY_PET_RACELIST event arrives, LoadPetTypes copies the model's list into selectedPetTypes,
 * records the original race ids in oldPetTypes and re-renders both lists. Add and remove buttons
 * rewrite slot entries in place with SetId and re-render, and submit compares the slots with
 * oldPetTypes to pick which confirmation, if any, to show before sending selectedPetTypes. The
 * timer keeps the cooldown display of the slots and of the selected slot current until Close stops
 * it.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Family;
using Zero;
using BrinoVex;

public class FamilyPetsTypeSelectWindow : UIBaseViewMode
{
  /// <summary>
  /// Every race from config, one per row of m_list_petTypes; reloaded on each UpdataList.
  /// </summary>
  private List<ConfigRaceVO> allPetTypes = new List<ConfigRaceVO>();
  /// <summary>
  /// Slot entries behind m_list_pets; a RaceId of 0 marks a slot with no race in it.
  /// </summary>
  private List<FamilyPetRaceData> selectedPetTypes = new List<FamilyPetRaceData>();
  private List<FamilyPetRaceData> resetListPetTypes = new List<FamilyPetRaceData>();
  /// <summary>
  /// Race ids as they stood when the list last arrived; IsSame and IsOnlyRemove measure edits
  /// against it.
  /// </summary>
  private List<int> oldPetTypes = new List<int>();
  private UI_FamilyPetsTypeSelectWindow window;
  private FixedTimer coolDownTimer;
  /// <summary>
  /// Slot entry picked last in m_list_pets; adding a race fills it first when it is empty, and the
  /// timer reads its cooldown.
  /// </summary>
  private FamilyPetRaceData nowSelectData;
  private int coolDownTime;

  public override string name => "FamilyPetsTypeSelectWindow";

  public override string Package => "UI_Family";

  public override EUILiveModel UILiveModel => EUILiveModel.Normal;

  public override void Init()
  {
    window = getUiWindow<UI_FamilyPetsTypeSelectWindow>();
    AddBlackView();
    window.m_list_petTypes.itemRenderer = PetTypeItemRenderer;
    window.m_list_pets.itemRenderer = PetItemRenderer;
    window.m_btn_submit.onClick.Add(OnSubmitClick);
    window.m_bg.GetChild("closeButton").onClick.Add(OnClickClose);
    window.m_ctrl_state.selectedIndex = 0;
  }

  public override void Show(params object[] data)
  {
    base.Show(data);
    HotSingleton<ProxyMgr>.Ins.petProxy.ReqFamilyPetRaceList();
    // Controller stays at 2 until a slot is selected, when onClickPetListItem or the timer moves
    // it to 0 or 1.
    window.m_ctrl_state.selectedIndex = 2;
    // Returns early if a timer already runs, so showing the window again never starts a second
    // one.
    StartCoolDownTimer();
  }

  public override void AddListener()
  {
    base.AddListener();
    EventDispatcher.AddEventListener(BrinoVex.EventID.FAMILY_PET_RACELIST, LoadPetTypes);
  }

  public override void RemoveListener()
  {
    base.RemoveListener();
    EventDispatcher.RemoveEventListener(BrinoVex.EventID.FAMILY_PET_RACELIST, LoadPetTypes);
  }

  private void LoadPetTypes()
  {
    // A new list is made, but its entries are the same objects as the model's, so SetId edits also
    // change the model's entries.
    selectedPetTypes = new List<FamilyPetRaceData>(HotSingleton<FamilyMoedl>.Ins.FamilyPetRaceList);
    oldPetTypes.Clear();
    for (int index = 0; index < HotSingleton<FamilyMoedl>.Ins.FamilyPetRaceList.Count; ++index)
      oldPetTypes.Add(HotSingleton<FamilyMoedl>.Ins.FamilyPetRaceList[index].RaceId);
    UpdataList();
    // The config value is divided by 100 as a float, e.g. 250 is shown as 2.5.
    window.m_txt_attri.text = FGUIUtils.FormatStringByLangID(72078, (object) ((float) ConfigFamilyPetAllocateVO.IncreaseResistance[0, 1] / 100f));
    // On the first load the first slot is clicked, which sets nowSelectData through
    // onClickPetListItem; the pet list needs at least one child here.
    if (nowSelectData == null)
    {
      window.m_list_pets.GetChildAt(0).onClick.Call();
    }
    else
    {
      // On a reload the slot with the same RaceId is clicked again, because selection compares
      // entry objects and the entries may be new; with no match the selection is left as it was.
      for (int index = 0; index < window.m_list_pets.numChildren; ++index)
      {
        UI_Family.UI_petAtlasTreeNewItem childAt = window.m_list_pets.GetChildAt(index) as UI_Family.UI_petAtlasTreeNewItem;
        if (childAt.data != null && childAt.data is FamilyPetRaceData && (childAt.data as FamilyPetRaceData).RaceId == nowSelectData.RaceId)
        {
          childAt.onClick.Call();
          break;
        }
      }
    }
  }

  private void UpdataList()
  {
    allPetTypes = HotSingleton<ConfigRaceMgr>.Ins.getListConfigRaceVo();
    // Assigning numItems runs the item renderer for each row, which is how added races turn
    // disabled in the type list.
    window.m_list_petTypes.numItems = allPetTypes.Count;
    // Slot count comes from config; slots past selectedPetTypes.Count render as locked.
    window.m_list_pets.numItems = ConfigFamilyPetAllocateVO.occupationQuantity[4, 1];
  }

  /// <summary>
  /// Linear search of the slots; empty slots have RaceId 0 and so match only a config id of 0.
  /// </summary>
  private bool IsAdded(int configId)
  {
    for (int index = 0; index < selectedPetTypes.Count; ++index)
    {
      if (selectedPetTypes[index].RaceId == configId)
        return true;
    }
    return false;
  }

  private void StartCoolDownTimer()
  {
    if (coolDownTimer != null)
      return;
    coolDownTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1f, (System.Action<FixedTimer>) (tr => OnTimerUpdate()), null);
  }

  /// <summary>
  /// Reads LeftCoolDownTime but does not change it; it only reflects the data's current values.
  /// </summary>
  private void OnTimerUpdate()
  {
    long num = 0;
    for (int index = 0; index < window.m_list_pets.numChildren; ++index)
    {
      UI_Family.UI_petAtlasTreeNewItem childAt = window.m_list_pets.GetChildAt(index) as UI_Family.UI_petAtlasTreeNewItem;
      // Only clears the timer badge once the cooldown has run out; setting it to 1 happens in
      // PetItemRenderer.
      if (childAt.data != null && childAt.data is FamilyPetRaceData && (childAt.data as FamilyPetRaceData).LeftCoolDownTime <= 0)
        childAt.m_ctrl_time.selectedIndex = 0;
    }
    if (nowSelectData == null)
      return;
    // Negative cooldowns are clamped to 0, so e.g. -4 selects state 0 and 3725 selects state 1
    // with 3725 seconds formatted.
    num = nowSelectData.LeftCoolDownTime > 0 ? (long) nowSelectData.LeftCoolDownTime : 0L;
    if (num <= 0L)
    {
      window.m_ctrl_state.selectedIndex = 0;
    }
    else
    {
      window.m_ctrl_state.selectedIndex = 1;
      window.m_txt_time.text = Utils.TimeHourMinuteSec((int) num);
    }
  }

  private void clearTimer()
  {
    coolDownTimer?.Stop();
    coolDownTimer = null;
  }

  private void PetTypeItemRenderer(int index, GObject obj)
  {
    UI_Family.UI_petAtlasTreeNewItem atlasTreeNewItem = obj as UI_Family.UI_petAtlasTreeNewItem;
    ConfigRaceVO configRaceVo = allPetTypes[index];
    atlasTreeNewItem.icon = FGUIUtils.GetLoaderUrl("UI_Public", configRaceVo.classIcon);
    atlasTreeNewItem.m_name.text = FGUIUtils.GetStringByLangID(configRaceVo.name);
    // Rows are reused between renders, so handlers are cleared before being added again; otherwise
    // one click would fire several times.
    atlasTreeNewItem.m_btn_add.onClick.Clear();
    atlasTreeNewItem.m_btn_add.data = configRaceVo;
    atlasTreeNewItem.m_btn_add.onClick.Add(OnAddTypeClick);
    atlasTreeNewItem.onClick.Clear();
    // A race already in a slot gets no click handler and the disabled look; its data is not
    // reassigned here.
    if (IsAdded(configRaceVo.id))
    {
      atlasTreeNewItem.m_ctrl_enable.selectedIndex = 1;
      atlasTreeNewItem.m_ctrl_btnState.selectedIndex = 0;
    }
    else
    {
      atlasTreeNewItem.data = configRaceVo;
      atlasTreeNewItem.onClick.Add(onClickPetTypeListItem);
      atlasTreeNewItem.m_ctrl_enable.selectedIndex = 0;
      // A row the list reports as selected keeps its button state so the highlight survives
      // re-rendering.
      if (atlasTreeNewItem.selected)
        return;
      atlasTreeNewItem.m_ctrl_btnState.selectedIndex = 0;
    }
  }

  private void PetItemRenderer(int index, GObject obj)
  {
    UI_Family.UI_petAtlasTreeNewItem atlasTreeNewItem = obj as UI_Family.UI_petAtlasTreeNewItem;
    atlasTreeNewItem.m_isNone.selectedIndex = 0;
    atlasTreeNewItem.m_ctrl_btnState.selectedIndex = 0;
    atlasTreeNewItem.m_name.text = "";
    atlasTreeNewItem.icon = "";
    atlasTreeNewItem.m_raceStatus.selectedIndex = 0;
    // From the fourth slot on, the lock text counts from 1: index 3 shows "1", index 5 shows "3".
    if (index >= 3)
      atlasTreeNewItem.m_txt_lock.SetVar("value", (index - 2).ToString()).FlushVars();
    // Slots past the entries, and entries with RaceId 0 that are Unavailable, both render as
    // locked and disabled.
    if (index >= selectedPetTypes.Count)
    {
      atlasTreeNewItem.m_isNone.selectedIndex = 2;
      atlasTreeNewItem.enabled = false;
    }
    else
    {
      FamilyPetRaceData selectedPetType = selectedPetTypes[index];
      if (selectedPetType.RaceId == 0 && selectedPetType.Unavailable)
      {
        atlasTreeNewItem.m_isNone.selectedIndex = 2;
        atlasTreeNewItem.enabled = false;
      }
      else if (selectedPetType.Config != null)
      {
        ConfigRaceVO config = selectedPetType.Config;
        atlasTreeNewItem.icon = FGUIUtils.GetLoaderUrl("UI_Public", config.classIcon);
        atlasTreeNewItem.m_name.text = FGUIUtils.GetStringByLangID(config.name);
        atlasTreeNewItem.m_raceStatus.selectedIndex = selectedPetType.Unavailable ? 2 : 0;
        atlasTreeNewItem.grayed = selectedPetType.Unavailable;
        atlasTreeNewItem.m_btn_remove.onClick.Clear();
        atlasTreeNewItem.m_btn_remove.data = selectedPetType;
        atlasTreeNewItem.m_btn_remove.onClick.Add(OnRemoveTypeClick);
        atlasTreeNewItem.touchable = true;
        atlasTreeNewItem.data = selectedPetType;
        if (!atlasTreeNewItem.selected)
          atlasTreeNewItem.m_ctrl_btnState.selectedIndex = 0;
        if (selectedPetType.LeftCoolDownTime > 0)
          atlasTreeNewItem.m_ctrl_time.selectedIndex = 1;
        else
          atlasTreeNewItem.m_ctrl_time.selectedIndex = 0;
      }
      else
      {
        atlasTreeNewItem.touchable = true;
        atlasTreeNewItem.m_isNone.selectedIndex = 1;
      }
      // Every slot inside the entry list gets its entry and the click handler, whatever state it
      // rendered in.
      atlasTreeNewItem.data = selectedPetType;
      atlasTreeNewItem.onClick.Clear();
      atlasTreeNewItem.onClick.Add(onClickPetListItem);
    }
  }

  private void onClickPetTypeListItem(EventContext context)
  {
    ConfigRaceVO petRaceData = (context.sender as GObject).data as ConfigRaceVO;
    clearSelectPetTypeListItem(petRaceData);
  }

  private void onClickPetListItem(EventContext context)
  {
    FamilyPetRaceData petRaceData = (context.sender as GObject).data as FamilyPetRaceData;
    clearSelectPetListItem(petRaceData);
    // Sets the state controller from the newly selected slot's cooldown at once, instead of
    // waiting for the next timer tick.
    if (nowSelectData != null)
    {
      coolDownTime = nowSelectData.LeftCoolDownTime;
      if (coolDownTime > 0)
      {
        window.m_ctrl_state.selectedIndex = 1;
        int sec = nowSelectData.LeftCoolDownTime > 0 ? nowSelectData.LeftCoolDownTime : 0;
        window.m_txt_time.text = Utils.TimeHourMinuteSec(sec);
      }
      else
        window.m_ctrl_state.selectedIndex = 0;
    }
    else
      window.m_ctrl_state.selectedIndex = 0;
  }

  /// <summary>
  /// Compares by reference: the clicked race row is highlighted and expanded, all other rows are
  /// reset.
  /// </summary>
  private void clearSelectPetTypeListItem(ConfigRaceVO petRaceData)
  {
    for (int index = 0; index < window.m_list_petTypes.numChildren; ++index)
    {
      UI_Family.UI_petAtlasTreeNewItem childAt = window.m_list_petTypes.GetChildAt(index) as UI_Family.UI_petAtlasTreeNewItem;
      ConfigRaceVO data = childAt.data as ConfigRaceVO;
      if (petRaceData == data)
      {
        childAt.m_ctrl_btnState.selectedIndex = 1;
        childAt.m_expanded.selectedIndex = 1;
      }
      else
      {
        childAt.m_ctrl_btnState.selectedIndex = 0;
        childAt.m_expanded.selectedIndex = 0;
      }
    }
  }

  private void clearSelectPetListItem(FamilyPetRaceData petRaceData)
  {
    for (int index = 0; index < window.m_list_pets.numChildren; ++index)
    {
      UI_Family.UI_petAtlasTreeNewItem childAt = window.m_list_pets.GetChildAt(index) as UI_Family.UI_petAtlasTreeNewItem;
      FamilyPetRaceData data = childAt.data as FamilyPetRaceData;
      // nowSelectData is replaced only when a row's entry is the clicked object; with no match it
      // keeps its old value.
      if (petRaceData == data)
      {
        childAt.m_expanded.selectedIndex = 1;
        nowSelectData = childAt.data as FamilyPetRaceData;
        // Empty slots (RaceId 0) are expanded but not given button state 2.
        if (nowSelectData != null && nowSelectData.RaceId > 0)
          childAt.m_ctrl_btnState.selectedIndex = 2;
      }
      else
      {
        childAt.m_ctrl_btnState.selectedIndex = 0;
        childAt.m_expanded.selectedIndex = 0;
      }
    }
  }

  private void OnAddTypeClick(EventContext context)
  {
    bool flag = true;
    // Any entry with RaceId 0 counts as free, so the tip is shown only when every slot is filled
    // or there are none.
    for (int index = 0; index < selectedPetTypes.Count; ++index)
    {
      if (selectedPetTypes[index].RaceId == 0)
      {
        flag = false;
        break;
      }
    }
    if (flag)
    {
      HotSingleton<TipsMgr>.Ins.ShowLanguageTips(72087);
    }
    else
    {
      ConfigRaceVO data = (context.sender as GObject).data as ConfigRaceVO;
      OrganizePetRaceList(data.id, 1);
    }
  }

  private void OnRemoveTypeClick(EventContext context)
  {
    FamilyPetRaceData data = (context.sender as GObject).data as FamilyPetRaceData;
    // A slot still on cooldown cannot be emptied; the tip is shown instead.
    if (data.LeftCoolDownTime > 0)
    {
      HotSingleton<TipsMgr>.Ins.ShowLanguageTips(72085);
    }
    else
    {
      int raceId = data.RaceId;
      OrganizePetRaceList(raceId, 2);
    }
  }

  /// <summary>
  /// op 2 empties the first slot with that race; any other op fills a slot. E.g. slots [5, 0, 7]
  /// with slot 0 selected: adding 9 skips the occupied selection and fills index 1.
  /// </summary>
  private void OrganizePetRaceList(int configId, int op)
  {
    if (op == 2)
    {
      for (int index = 0; index < selectedPetTypes.Count; ++index)
      {
        if (selectedPetTypes[index].RaceId == configId)
        {
          selectedPetTypes[index].SetId(0);
          window.m_ctrl_save.selectedIndex = 0;
          // The save controller goes to 1 only when the edit adds no new race and does not raise
          // the count of occupied slots.
          if (IsSame() && IsOnlyRemove())
          {
            window.m_ctrl_save.selectedIndex = 1;
            break;
          }
          break;
        }
      }
    }
    else if (nowSelectData != null && nowSelectData.RaceId == 0)
    {
      nowSelectData.SetId(configId);
    }
    else
    {
      for (int index = 0; index < selectedPetTypes.Count; ++index)
      {
        if (selectedPetTypes[index].RaceId == 0)
        {
          selectedPetTypes[index].SetId(configId);
          break;
        }
      }
    }
    // Re-renders both lists so the slot appears filled or emptied and the race row's enabled state
    // follows.
    UpdataList();
  }

  private void OnSubmitClick()
  {
    // A race missing from oldPetTypes means a new race was added, which gets confirmation 180070
    // before sending.
    if (!IsSame())
    {
      HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180070, (System.Action) (() => HotSingleton<ProxyMgr>.Ins.petProxy.ReqFamilyPetRace(selectedPetTypes)));
    }
    else
    {
      // With no new race and no more occupied slots than before, e.g. old [5, 7] and slots [5, 0],
      // confirmation 180071 is shown.
      if (IsSame() && IsOnlyRemove())
      {
        HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180071, (System.Action) (() => HotSingleton<ProxyMgr>.Ins.petProxy.ReqFamilyPetRace(selectedPetTypes)));
        return;
      }
      // Otherwise the list is sent directly unless no slot is occupied, in which case tip 72084 is
      // shown.
      bool flag = true;
      for (int index = 0; index < selectedPetTypes.Count; ++index)
      {
        if (selectedPetTypes[index].RaceId > 0)
        {
          flag = false;
          break;
        }
      }
      if (flag)
      {
        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(72084);
      }
      else
      {
        HotSingleton<ProxyMgr>.Ins.petProxy.ReqFamilyPetRace(selectedPetTypes);
      }
    }
  }

  /// <summary>
  /// True when each occupied slot's race was in oldPetTypes; removals and empty slots do not count,
  /// so old [5, 7] with slots [5, 9] is false and an empty list is true.
  /// </summary>
  private bool IsSame()
  {
    bool flag1 = true;
    for (int index = 0; index < selectedPetTypes.Count; ++index)
    {
      if (selectedPetTypes[index].RaceId > 0 && !oldPetTypes.Contains(selectedPetTypes[index].RaceId))
      {
        flag1 = false;
        break;
      }
    }
    return flag1;
  }

  /// <summary>
  /// Compares counts only: old [5, 7, 0] with slots [5, 0, 0] gives 1 &lt;= 2, true.
  /// </summary>
  private bool IsOnlyRemove()
  {
    List<int> intList = new List<int>();
    for (int index = 0; index < selectedPetTypes.Count; ++index)
    {
      if (selectedPetTypes[index].RaceId > 0)
        intList.Add(selectedPetTypes[index].RaceId);
    }
    int num = 0;
    for (int index = 0; index < oldPetTypes.Count; ++index)
    {
      if (oldPetTypes[index] > 0)
        ++num;
    }
    return intList.Count <= num;
  }

  private void OnCloseClick() => Close();

  /// <summary>
  /// Dropping the timer reference lets StartCoolDownTimer make a new one on the next Show.
  /// </summary>
  public override void Close()
  {
    base.Close();
    clearTimer();
  }
}
