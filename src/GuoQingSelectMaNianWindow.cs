/*
 * Provides a pet picker opened with up to three arguments: an enemy base id or 0, a minimum
 * fighting value, and the Ids of pets already picked. Show builds an enemy id filter, loads the
 * matching pets from PetModel and renders them. Clicking a row selects it unless its fighting is
 * below the minimum. OK broadcasts ACTIVITY_COMPOUNTMANIAN_UPDATE with the chosen pet and closes.
 */
using System;
using System.Collections.Generic;
using BrinoVex;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using FairyGUI;
using LitJson;
using UnityEngine;
using ILGame;
using UI_LimitActivity;
using UI_Public;
using FairyGUI.Utils;
using UI_Common;
using Spine.Unity;

public class GuoQingSelectMaNianWindow : UIBaseViewMode
{
    private UI_GuoQingSelectMaNianWindow window;
    /// <summary>展示的马娘列表数据 </summary>
    private List<PetData> petList;
    /// <summary>展示的马娘列表的Id列表  </summary>
    private List<int> showPetEnemyIdList;

    private PetData nowSelectPetData;
    /// <summary>最低战斗力限制 </summary>
    private int fighting;
    #region 构造函数
    public override string name
    {
        get
        {
            return "GuoQingSelectMaNianWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_LimitActivity";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> result = new List<string>();
            result.Add("UI_Public");
            return result;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }
    #endregion
    
    public override void Init()
    {
        window = getUiWindow<UI_GuoQingSelectMaNianWindow>();
        window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        window.m_petList.itemRenderer = petListRenderer;
        window.m_okButton.onClick.Add(okButtonClick);
    }

    public override void AddListener()
    {
        base.AddListener();
        
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        nowSelectPetData = null;

        // Stays null when fewer than three arguments arrive, and is then passed to GetPetList as
        // null.
        List<int> selectPetEnemyId = null;
        if (showPetEnemyIdList == null)
        {
             showPetEnemyIdList = new List<int>();
        }
        showPetEnemyIdList.Clear();
        // Together with the reset of nowSelectPetData, this stops a pick from the last opening
        // from carrying over.
        window.m_petList.ClearSelection();
        if (data != null && data.Length > 0)
        {
            int showType = (int) data[0];
            // 0 lists every id in the BaseHorse constant and shows text 850087; any other value is
            // taken as a single enemy base id and shows its name. For example, data {0, 5000, ids}
            // lists BaseHorse pets with a threshold of 5000.
            if (showType == 0)
            {//随机的时候，是这些， 主人公的限定不计入选择中，需要特殊添加
                    int[] pets = ConfigNationalDayConstantVO.BaseHorse;
                    for (int i = 0; i < pets.Length; i++)
                    {
                        showPetEnemyIdList.Add(pets[i]);
                    }
                window.m_petName.text = FGUIUtils.FormatStringByLangID(850087);
            }
            else
            {//指定哪个id的马娘
                showPetEnemyIdList.Add(showType);
                window.m_petName.text = ConfigEnemyBaseMgr.Ins.getEnemyBaseName(showType);
            }

            if (data.Length > 1)
            {
                fighting = (int) data[1];
            }

            if (data.Length > 2)
            {
                selectPetEnemyId = data[2] as List<int>;
            }
        }
        
        window.m_fightText.SetVar("num", fighting.ToString()).FlushVars();
        
        
        petList = PetModel.Ins.GetPetList(showPetEnemyIdList, selectPetEnemyId);
        // isOwnCon switches between the list (1) and the empty state (0).
        if (petList.Count > 0)
        {
            window.m_isOwnCon.selectedIndex = 1;
            
            window.m_petList.numItems = petList.Count;
        }
        else
        {
            window.m_isOwnCon.selectedIndex = 0;
        }
    }

    /// <summary> 马娘列表渲染 </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void petListRenderer(int index, GObject obj)
    {
        var petSelect = (obj as UI_GuoQingSubmitItem);
        
        var petData = petList[index];
        petSelect.m_petName.text = petData.Name;
        petSelect.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
        petSelect.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
        petSelect.m_PetAvatar.GetController("qualityCon").selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).petQuality;
        petSelect.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).icon_pethead);
        // Status and MeltQuality index the state and aptitude controllers directly.
        petSelect.m_isStateCon.selectedIndex = petData.Status;
        petSelect.m_level.SetVar("transmigration", petData.Transmigration.ToString()).SetVar("level", petData.Level.ToString()).FlushVars();
        PetUtil.petPropertyShow(petSelect.m_petNewPropertyItemList, petData, false);
        ((UI_petAptitudeTextItem) petSelect.m_petAptitudeTextItem).m_levelCon.selectedIndex = petData.MeltQuality;
        // Uses mode 2, the same one the click check compares with the threshold.
        petSelect.m_fightText.text = PetModel.Ins.returnPetFightingNew(petData,2).ToString();
        
        // The row keeps its PetData so the click handler can read it back.
        obj.data = petData;
        petSelect.onClick.Add(petListRendererClick);
    }

    /// <summary> 马娘列表点击 </summary>
    /// <param name="obj"></param>
    private void petListRendererClick(EventContext obj)
    {
        // A pet below the threshold is deselected and tip 72039 shows the limit; for example, 4800
        // against 5000 is rejected, while exactly 5000 passes.
        nowSelectPetData = ((GObject) obj.sender).data as PetData;
        if (PetModel.Ins.returnPetFightingNew(nowSelectPetData, 2) < fighting)
        {//战力选择
            nowSelectPetData = null;
            window.m_petList.ClearSelection();
            TipsMgr.Ins.ShowLanguageTips(72039,fighting);
            return;
        }
    }

    /// <summary> 马娘确认选择 </summary> 
    private void okButtonClick()
    {
        // With nothing selected the window only closes, and the compound slot stays as it was.
        if (nowSelectPetData != null)
        {
            EventID.ACTIVITY_COMPOUNTMANIAN_UPDATE.gameEventNotifyAll(nowSelectPetData);
        }
        closeButtonClick();
    }

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<GuoQingSelectMaNianWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}
