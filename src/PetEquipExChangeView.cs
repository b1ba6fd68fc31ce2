/*
 * Lists all of the player's pets and, for the picked one, the equipment it can be exchanged for,
 * along with a fighting-power check. updatePetData runs on Show and on each PetDataUpdate event;
 * it fills the pet list and selects its first entry. Clicking a pet sets nowSelectPetData, updates
 * the requirement display and refills the equipment list by the pet's type. The exchange button
 * asks for confirmation and then sends the selected pet's id.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using UI_Pet;

using BrinoVex;
using Zero;
using ILGame;
using ProtoVO;

public class PetEquipExChangeView : UIViewBase
{
    private UI_PetEquipExchangeWindow petEquipWindow;
    /// <summary>
    /// Owning window; its setItemData draws the equipment cells.
    /// </summary>
    private PetEquipExchangeWindow m_mainWindow;
    private UI_PetEquipExChangeView petEquipView;
    private List<PetData> petData;
    /// <summary>
    /// Pet last clicked; the exchange button does nothing while this is null.
    /// </summary>
    private PetData nowSelectPetData;
    private List<ConfigPetEquipVO> petEquipList;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<PetEquipExchangeWindow>();
        petEquipWindow = getUiWindow<UI_PetEquipExchangeWindow>();
        petEquipView = petEquipWindow.m_PetEquipExChangeView;
        petEquipView.m_petList.itemRenderer = petListRenderer;
        petEquipView.m_petEquipList.itemRenderer = petEquipListRenderer;
        petEquipView.m_exchangeButton.onClick.Add(exchangeButtonClick);

    }
    /// <summary>
    /// 页面1，宠物列表
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void petListRenderer(int index, GObject obj)
    {
        UI_PetEquipExchangeItem nowItem = obj as UI_PetEquipExchangeItem;
        if (index < petData.Count)
        {
            PetData pet = petData[index];
            nowItem.m_petName.text = pet.Name;
            nowItem.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            nowItem.m_PetAvatar.GetController("qualityCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(pet.EnemyBaseId).petQuality;
            nowItem.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(pet.EnemyBaseId).icon_pethead);

            nowItem.m_bindButton.GetController("bindStateCon").selectedIndex = pet.Binding;
            nowItem.m_bloodButton.GetController("petGrowUpStateCon").selectedIndex = pet.Blood;
            nowItem.m_CombatEffectiveness.text = HotSingleton<PetModel>.Ins.returnPetFightingNew(pet, 2).ToString();
            nowItem.m_isState.selectedIndex = pet.Status;
            nowItem.data = pet;

        }
        // The click handler is added on each render of the cell, outside the index guard.
        nowItem.onClick.Add(petListRendererClick);
    }

    private void petListRendererClick(EventContext obj)
    {
        nowSelectPetData = (obj.sender as GObject).data as PetData;
        if (nowSelectPetData != null)
        {
            // Minimum fighting power for this pet type; 0 means the type has no requirement.
            int needMinFightingCE = HotSingleton<ConfigPetExchangeMgr>.Ins.getPetEquipRequireLowest(nowSelectPetData.getPetType);
            double nowPetFightingCE = HotSingleton<PetModel>.Ins.returnPetFightingNew(nowSelectPetData, 2);
            // With no requirement the controller goes to 2 and the power text is left untouched.
            // Otherwise it is 0 when below and 1 when met: needing 5000 with 4200 gives 0, and
            // with 5000 gives 1.
            if (needMinFightingCE == 0)
            {
                petEquipView.m_isEnough.selectedIndex = 2;
            }
            else
            {
                if (nowPetFightingCE < needMinFightingCE)
                {

                    petEquipView.m_isEnough.selectedIndex = 0;

                }
                else
                {
                    petEquipView.m_isEnough.selectedIndex = 1;

                }
                petEquipView.m_fightText.SetVar("num", nowPetFightingCE.ToString()).SetVar("maxNum", needMinFightingCE.ToString()).FlushVars();

            }
            updatePetEquipView();
        }
    }
    private void updatePetEquipView()
    {
        // The equipment offered depends on the pet type, not on the individual pet.
        petEquipList = HotSingleton<ConfigPetExchangeMgr>.Ins.getPetEquipList(nowSelectPetData.getPetType);
        petEquipView.m_petEquipList.numItems = petEquipList.Count;
    }
    private void petEquipListRenderer(int index, GObject obj)
    {
        if (index < petEquipList.Count)
        {
            ConfigPetEquipVO nowData = petEquipList[index];
            CommonConfigItemData configItem = new CommonConfigItemData().Creation(
                nowData.id,
                0,
                1,
                0,
                nowSelectPetData.Binding != 3 ? nowSelectPetData.Binding : 1
                );
            m_mainWindow.setItemData(obj, configItem);
        }
    }
    /// <summary>
    /// 兑换按钮
    /// </summary>
    private void exchangeButtonClick()
    {
        if (nowSelectPetData != null)
        {
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(900017, () =>
            {
                // The lambda reads nowSelectPetData when the player confirms, so it sends the pet
                // selected at that moment; the pet's name fills the notice text.
                HotSingleton<ProxyMgr>.Ins.petProxy.ReqPetEquipExchange(nowSelectPetData.Id);
            }, null, new object[] { nowSelectPetData.Name });
        }
    }
    public override void AddListener()
    {
        base.AddListener();
        // Pet data changes rebuild the list and reselect the first pet; RemoveListener must drop
        // the same handler.
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, updatePetData);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, updatePetData);
    }
    /// <summary>
    /// 获取可兑换宠物列表
    /// </summary>
    private void updatePetData()
    {
        petData = HotSingleton<PetModel>.Ins.getPetListData();
        petEquipView.m_petList.numItems = petData.Count;
        if (petData.Count > 0)
        {
            // The simulated click on the first cell runs petListRendererClick for it.
            petEquipView.m_petList.GetChildAt(0).onClick.Call();
        }
        else
        {
            // With no pets the equipment list is emptied, so no old entries remain.
            petEquipView.m_petEquipList.numItems = 0;
        }
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        updatePetData();
    }

    public override void Close()
    {
        base.Close();
    }
}
