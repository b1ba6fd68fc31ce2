/*
 * Shows a world boss popup that lists the player's role and each pet in one list, and, when one
 * entry is clicked, lists that entry's attributes grouped by region with a bonus ratio applied.
 * Show loads the pet list, sizes the list with one extra slot for the role at index 0, and fires
 * the first entry's click so the role's attributes appear on open. The click handler swaps in the
 * chosen attribute dictionary and a type (1 role, 2 pet). UpdateAttrisDesc then rebuilds the
 * region groups from the attribute translation config, and those groups drive the outer list,
 * whose cells each fill an inner list.
 */
using System;
using System.Collections.Generic;

using FairyGUI;
using ILGame;
using UI_Public;
using UI_WorldBoss;
using Zero;

using UnityEngine;

public class BruteForceAttrisWindow : UIBaseViewMode
{
    /// <summary>
    /// Assigned in Init; every other method here reads it, so none may run before Init.
    /// </summary>
    private UI_BruteForceAttrisWindow window;

    FixedTimer _timer;
    private int counter = 0;

    public override string name
    {
        get
        {
            return "BruteForceAttrisWindow";
        }
    }
    public override string Package
    {
        get
        {
            return "UI_WorldBoss";
        }
    }
    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Middle;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.HideDispose;
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> dependPackageList = new List<string>();
            dependPackageList.Add("UI_Public");
            return dependPackageList;
        }
    }

    public override void Init()
    {
        base.Init();
        AddBlackView();
        window = getUiWindow<UI_BruteForceAttrisWindow>();

        InitData();
        initView();
    }

    private void InitData()
    {
    }

    private void initView()
    {
        (this.window.m_mainPanel as UI_BgPublicView).m_closeButton.onClick.Add(OnClickClose);
        window.m_tipsBtn.onClick.Add(OnClickTips);
        // Both renderers are attached here, before Show sets any item count, so the first fill
        // already uses them.
        window.m_list_upgrade.itemRenderer = RenderAttrisDesc;
        window.m_petList.itemRenderer = RendererRoleAndPets;
    }

    private void OnClickTips()
    {
        TipsMgr.Ins.OpenPopup(99, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    public override void AddListener()
    {
        
    }

    public override void RemoveListener()
    {

    }

    public override void Show(params object[] data)
    {
        base.Show(data);
       
        // RendererRoleAndPets reads this list, so it must be loaded before numItems is set on the
        // next line.
        petList = PetModel.Ins.getPetListData();

        // The extra slot is the role at index 0. With 3 pets there are 4 items, and index 2 maps
        // to petList[1].
        window.m_petList.numItems = petList.Count + 1;
        // Index 0 always exists because the count is at least 1. Its click runs onClickPetOrRole
        // with the role, so the attribute list is filled as soon as the window opens.
        window.m_petList.GetChildAt(0).onClick.Call();
    }

    public override void Close()
    {
        clearTimer();
        base.Close();
    }

    private void clearTimer()
    {
        if (_timer != null)
        {
            _timer.Stop();
            _timer = null;
        }
    }


    private List<PetData> petList = null;

    private Dictionary<int, List<AttrTranslationInfo>> mAttrisDesc;
    private List<int> mAttrisDescKeys;

    /// <summary>
    /// Maps attribute config id to a raw int value, which RenderAttris converts with
    /// Utils.ConvertIntToFloat.
    /// </summary>
    private Dictionary<int, int> atrrisDic = new Dictionary<int, int>();
    /// <summary>
    /// Passed to WorldBossModel.GetBruteForceAttri as the bonus lookup type.
    /// </summary>
    private int mType = 1;
    private void UpdateAttrisDesc()
    {
        if(atrrisDic==null)
        {
            return;
        }
        if(mAttrisDesc == null)
        {
            mAttrisDesc = new Dictionary<int, List<AttrTranslationInfo>>();
        }
        // The dictionary is reused across clicks, so clearing it keeps the previous entity's
        // entries out.
        mAttrisDesc.Clear();

        var it = ConfingAttrTranslationMgr.Ins.getDic().Keys.GetEnumerator();
        while (it.MoveNext())
        {
            var vo = ConfingAttrTranslationMgr.Ins.getVO(it.Current);
            // Config entries with an empty region list are skipped, and only the first region of
            // each entry is used for grouping.
            if (vo != null && vo.region.Count > 0)
            {
                var regionId = vo.region[0];
                if (!mAttrisDesc.ContainsKey(regionId))
                {
                    mAttrisDesc.Add(regionId, new List<AttrTranslationInfo>());
                }

                var info = new AttrTranslationInfo();
                info.ConfigId = it.Current;
                // Attributes the entity lacks are still listed, with value 0.
                info.Value = atrrisDic.ContainsKey(it.Current) ? atrrisDic[it.Current] : 0;
                info.RegionId = regionId;
                mAttrisDesc[regionId].Add(info);
            }
        }
        mAttrisDescKeys = new List<int>(mAttrisDesc.Keys);
        // Regions are shown in ascending id order, because dictionary key order carries no
        // guaranteed order.
        mAttrisDescKeys.Sort((a, b) => a.CompareTo(b));

        // Setting the count calls RenderAttrisDesc once per region.
        window.m_list_upgrade.numItems = mAttrisDescKeys.Count;
    }

    private void RenderAttrisDesc(int index, GObject obj)
    {
        var item = obj as UI_CntUpgradeCell;
        item.m_list_attris.itemRenderer = RenderAttris;

        var t = mAttrisDescKeys[index];
        // The region id is used directly as the controller page, so region ids must be valid page
        // indices.
        item.m_ctrl_type.selectedIndex = t;
        // The region key is stored on the inner list so that RenderAttris can find its group
        // through obj.parent.data.
        item.m_list_attris.data = t;
        item.m_list_attris.numItems = mAttrisDesc[t].Count;
        // Each cell's height then follows its number of attribute rows.
        item.m_list_attris.ResizeToFit();
    }

    private void RenderAttris(int index, GObject obj)
    {
        var item = obj as UI_CntSmallDesc;
        var t = (int)obj.parent.data;
        var info = mAttrisDesc[t][index];
        var vo = info.Config;
        item.m_txt_title.text = FGUIUtils.GetStringByLangID(vo.chinese);

        var biuldItem = WorldBossModel.Ins.GetBruteForceAttri(this.mType, vo.id);
        // AttriRatio is a percent bonus. A ratio of 25 gives a multiplier of 1.25, and no bonus
        // entry gives 1.
        float num = biuldItem != null ? 1 + ((float)biuldItem.AttriRatio) / 100 : 1;
        var value = Utils.ConvertIntToFloat(info.Value) * num;


        // Only values above zero get a leading "+", and "%" is appended when isPercent is 1.
        item.m_txt_value.text = (value > 0 ? "+" + Utils.FloatFormat(value) : Utils.FloatFormat(value)) + (vo.isPercent == 1 ? "%" : "");
    }

    private void RendererRoleAndPets(int index, GObject item)
    {
        var mButton = item as UI_PetNewRanking;
        string name = "";
        if (index == 0)
        {
            mButton.m_isRole.selectedIndex = 1;
            RoleData role = PlayerModel.Ins.PlayerData;
            mButton.data = role;
            name = role.RoleName;
            new HeadButton(mButton.m_roleHead, role);

            // The role passes its attribute dictionary, while pets pass their PetData.
            PetUtil.petPropertyShow(mButton.m_petNewPropertyItemList, role.GetAttributes().Dic, false);
            mButton.m_level.SetVar("transmigration", role.Transmigration.ToString()).SetVar("level", role.Level.ToString()).FlushVars();
        }
        else
        {
            PetData petData = petList[index - 1];
            mButton.m_isRole.selectedIndex = 0;
            mButton.data = petData;
            name = petData.Name;

            mButton.m_level.SetVar("transmigration", petData.Transmigration.ToString()).SetVar("level", petData.Level.ToString()).FlushVars();
            mButton.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            mButton.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            mButton.m_PetAvatar.GetController("qualityCon").selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).petQuality;
            mButton.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).icon_pethead);

            mButton.m_isStateCon.selectedIndex = petData.Status;
            mButton.touchable = true;

            PetUtil.petPropertyShow(mButton.m_petNewPropertyItemList, petData, false);
            mButton.m_PetAvatar.GetController("isFamilyPet").selectedIndex = petData.IsFamilyRacePet ? 1 : 0;
            // This controller page is set from FamilyMoedl.IsCanFeed for this pet and the current
            // role.
            mButton.GetController("isFamilyPet").selectedIndex = FamilyMoedl.Ins.IsCanFeed(petData.Id, PlayerModel.Ins.PlayerData.RoleId) ? 1 : 0;

        }

        mButton.GetController("showTypeCon").selectedIndex = 1;
        mButton.m_petName.text = name;
        mButton.onClick.Add(this.onClickPetOrRole);
    }

    private void onClickPetOrRole(EventContext context)
    {
        var item = context.sender as UI_PetNewRanking;
        if (item.data is RoleData)
        {
            // The role reads its attribute dictionary, while pets use FightAtts. The matching
            // mType selects the bonus lookup in RenderAttris.
            atrrisDic = PlayerModel.Ins.PlayerData.GetAttributes().Dic;
            mType = 1;
        }
        else
        {
            var petData = item.data as PetData;
            atrrisDic = petData.FightAtts;
            mType = 2;
        }
        UpdateAttrisDesc();
    }
}
