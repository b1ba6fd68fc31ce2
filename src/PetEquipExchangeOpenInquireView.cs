/*
 * A browse-only view of which pets currently open equipment exchange and what each can get. Three
 * lists cascade: races, then the pets of a race, then that pet's equipment. Show sizes the race
 * list and simulates a click on the first race. That click in turn clicks the first pet, so all
 * three lists are filled. Race ids are loaded once in Init.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using UI_Pet;
using UI_Public;

using BrinoVex;
using Zero;
using ILGame;

public class PetEquipExchangeOpenInquireView : UIViewBase
{
    private UI_PetEquipExchangeWindow petEquipWindow;
    private PetEquipExchangeWindow m_mainWindow;
    private UI_PetEquipExchangeOpenInquireView petEquipOpenInquireView;
    private List<int> listConfigRaceVo;
    private List<int> nowRacePetList;
    private List<ConfigPetEquipVO> petEquipList;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<PetEquipExchangeWindow>();
        petEquipWindow = getUiWindow<UI_PetEquipExchangeWindow>();
        // Loaded only here, so the race list keeps the set read when the view was initialised.
        listConfigRaceVo = HotSingleton<ConfigPetExchangeMgr>.Ins.getNowOpenPetEquipList();



        petEquipOpenInquireView = petEquipWindow.m_PetEquipExchangeOpenInquireView;

        petEquipOpenInquireView.m_petDeptList.itemRenderer = petDeptListRenderer;
        petEquipOpenInquireView.m_petList.itemRenderer = petListRenderer;
        petEquipOpenInquireView.m_petEquipList.itemRenderer = petEquipListRenderer;


    }
    #region 宠物部落列表
    private void petDeptListRenderer(int index, GObject obj)
    {
        UI_littleTagButton item = obj as UI_littleTagButton;
        if (index < listConfigRaceVo.Count)
        {
            int nowPet = listConfigRaceVo[index];
            Log.Zero2(HotSingleton<ConfigRaceMgr>.Ins.getRaceName(nowPet));
            item.title = HotSingleton<ConfigRaceMgr>.Ins.getRaceName(nowPet);
            item.data = nowPet;
        }
        // The click handler is added on every render of the cell, outside the index guard.
        item.onClick.Add(petDeptListRenderClick);
    }
    private void petDeptListRenderClick(EventContext obj)
    {
        // Unboxes the race id that petDeptListRenderer stored in the item's data.
        int nowPet = (int)((obj.sender as GObject).data);
        nowRacePetList = HotSingleton<ConfigPetTypeMgr>.Ins.getNowRaceOpenPetEquipList(nowPet);
        // A null result leaves the pet list untouched; an empty one clears it without selecting
        // anything.
        if (nowRacePetList != null)
        {

            petEquipOpenInquireView.m_petList.numItems = nowRacePetList.Count;
            if (nowRacePetList.Count > 0)
            {
                petEquipOpenInquireView.m_petList.GetChildAt(0).onClick.Call();
            }
        }
    }
    #endregion
    #region 宠物列表
    private void petListRenderer(int index, GObject obj)
    {
        if (index < nowRacePetList.Count)
        {
            int nowPetId = nowRacePetList[index];
            obj.asButton.title = HotSingleton<ConfigPetTypeMgr>.Ins.getPetName(nowPetId);
            obj.data = nowPetId;
        }
        obj.onClick.Add(petListRenderClick);
    }
    private void petListRenderClick(EventContext obj)
    {
        // Reads the pet id that petListRenderer stored on the cell.
        int nowPetId = (int)((obj.sender as GObject).data);
        petEquipList = HotSingleton<ConfigPetExchangeMgr>.Ins.getPetEquipList(nowPetId);
        petEquipOpenInquireView.m_petEquipList.numItems = petEquipList.Count;
    }
    #endregion
    #region 装备兑换列表
    private void petEquipListRenderer(int index, GObject obj)
    {
        if (index < petEquipList.Count)
        {
            ConfigPetEquipVO nowData = petEquipList[index];
            // Each equipment entry is shown as one item, with binding 0.
            CommonConfigItemData configItem = new CommonConfigItemData().Creation(nowData.id, 0, 1, 0, 0);
            m_mainWindow.setItemData(obj, configItem);
        }
    }
    #endregion

    /// <summary>
    /// No events are registered, so the view refreshes only on Show.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }
    private void updatePetData()
    {
        petEquipOpenInquireView.m_petDeptList.numItems = listConfigRaceVo.Count;
        if (listConfigRaceVo.Count > 0)
        {
            petEquipOpenInquireView.m_petDeptList.GetChildAt(0).onClick.Call();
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
