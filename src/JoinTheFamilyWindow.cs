/*
 * Window for browsing existing families and creating a new one. Show reloads the pet list used for
 * guardian choice. When Show is passed an AckAllFamilyList, UpdateView copies it, sorts it and
 * sizes the virtual list. Clicking a row stores the selected family, which the apply button reads,
 * and shows its guardian model and manifesto. The study button opens the create subview, where the
 * left and right buttons move nowSelectGuardIndex over petData and the create button sends the
 * request with the chosen pet.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Family;
using BrinoVex;

public class JoinTheFamilyWindow : UIBaseViewMode
{
    private UI_JoinTheFamilyWindow window;
    /// <summary>
    /// Guardian animator for the selected family, created on the first row click and reused
    /// afterwards.
    /// </summary>
    private UIModel model;
    private AckAllFamilyList allFamilyList;
    private List<PBFamilySimpleInfo> familyList;
    private PBFamilySimpleInfo nowSelectFamilyListData;
    /// <summary>
    /// Index into petData for the create view. updateCreationFamilyView resets it to 0, and the
    /// left and right buttons clamp it.
    /// </summary>
    private int nowSelectGuardIndex;
    private List<PetData> petData;
    /// <summary>
    /// Guardian animator shown in the create subview. It is separate from model because it sits in
    /// a different container.
    /// </summary>
    private UIModel creationViewModel;
    public override string name => nameof(JoinTheFamilyWindow);
    public override string Package => UIPackage.UI_Family;
    public override List<string> DependPackageList => new List<string>()
        {
            UIPackage.UI_Public
        };
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;


    public override void Init()
    {
        window = getUiWindow<UI_JoinTheFamilyWindow>();
        (window.m_bg).GetChild("closeButton").onClick.Add(closeButtonClick);
        window.m_studyButton.onClick.Add(studyButtonClick);
        window.m_applyFoJoinButton.onClick.Add(applyFoJoinButtonClick);
        window.m_familyList.itemRenderer = familyListRenderer;
        // The list is virtual, so the renderer runs only for visible rows and reuses item objects.
        // Each render must therefore overwrite every field it shows.
        window.m_familyList.SetVirtual();
        familyList = new List<PBFamilySimpleInfo>();
        window.m_CreateAFamilyView.m_closeButton.onClick.Add(createCloseButtonClick);
        window.m_CreateAFamilyView.m_studyButton.onClick.Add(createStudyButton);
        window.m_CreateAFamilyView.m_createLeftButton.onClick.Add(createLeftButtonClick);
        window.m_CreateAFamilyView.m_createRightButton.onClick.Add(createRightButtonClick);
        window.m_CreateAFamilyView.m_descriptionButton.onClick.Add(descriptionButtonClick);
    }

    void studyButtonClick()
    {
        updateCreationFamilyView();
        // Controller index 1 shows the create subview. createCloseButtonClick sets it back to 0.
        window.m_isShowCreateView.selectedIndex = 1;
    }

    void applyFoJoinButtonClick()
    {
        // Applying does nothing until a row has been clicked.
        if (nowSelectFamilyListData != null)
        {
            Singleton<WindowManager>.Instance.Open<FamilyApplyForJoinWindow>(nowSelectFamilyListData.FamilyId);
        }
    }

    public void UpdateView(object data)
    {
        if (data != null && data is AckAllFamilyList)
        {
            allFamilyList = data as AckAllFamilyList;
            // The list is rebuilt from scratch, so stale entries from an earlier response are
            // dropped.
            familyList.Clear();
            for (int i = 0; i < allFamilyList.Infos.Count; i++)
            {
                familyList.Add(allFamilyList.Infos[i]);
            }
            // Example: member sizes 30 and 12 give -(30-12) = -18, so 30 sorts first. Equal sizes
            // fall through to ascending FamilyId.
            familyList.Sort((a, b) =>
            {
                if (a.MemberSzie != b.MemberSzie)
                {
                    return -(a.MemberSzie - b.MemberSzie);//按成员数量从大到小排列，否则按家族ID排列。
                }
                return a.FamilyId - b.FamilyId;
            });
            // Setting numItems makes the list render its rows through familyListRenderer.
            window.m_familyList.numItems = familyList.Count;
        }
    }

    void familyListRenderer(int index, GObject obj)
    {
        var item = obj as UI_familyListItem;
        // For an index past the data, the row keeps whatever it showed before.
        if (index < familyList.Count)
        {
            var model = familyList[index];
            item.m_FamilyId.text = model.FamilyId + "";
            item.m_familyName.text = model.FamilyName;
            item.m_number.text = model.MemberSzie.ToString();
            item.m_shaikhName.text = model.LeaderInfo != null ? model.LeaderInfo.RoleName : "";
            // The click handler reads this data field, so a reused row always selects the family
            // it currently shows.
            item.data = model;
        }
        item.onClick.Add(familyListRenderClick);
    }

    void familyListRenderClick(EventContext obj)
    {
        var sender = obj.sender as GObject;
        PBFamilySimpleInfo data = sender.data as PBFamilySimpleInfo;
        // The selection is stored before the null check, so the apply button uses whatever was
        // clicked.
        nowSelectFamilyListData = data;
        if (data != null)
        {
            if (model == null)
            {
                model = AddAnimator((uint)HotSingleton<ConfigEnemyBaseMgr>.Ins.getEnemyBaseModelId(data.Guard), window.m_petModel);
            }
            else
            {
                // Later clicks swap the animation on the same model instead of adding another one.
                model.SetAnimation((uint)HotSingleton<ConfigEnemyBaseMgr>.Ins.getEnemyBaseModelId(data.Guard), true);
            }
            window.m_familyManifesto.text = data.Purpose;
        }
        // Placeholder labels appear when the family has guard id 0 or an empty purpose.
        window.m_noGuardian.visible = data.Guard == 0;
        window.m_noDesc.visible = string.IsNullOrEmpty(data.Purpose);
    }

    void createCloseButtonClick()
    {
        window.m_isShowCreateView.selectedIndex = 0;
    }

    void createStudyButton()
    {
        int Guard = 0;
        // Guard stays 0 when petData has no entry at the selected index.
        if (nowSelectGuardIndex < petData.Count)
        {
            Guard = petData[nowSelectGuardIndex].Id;
        }
        // An empty family name shows a tip and sends no request.
        if (window.m_CreateAFamilyView.m_createFamilyName.text == "")
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520450);
            return;
        }
        HotSingleton<ProxyMgr>.Ins.familyProxy.ReqCreateFamily(window.m_CreateAFamilyView.m_createFamilyName.text, Guard, window.m_CreateAFamilyView.m_createFamilyText.text);
        // Closes the whole window, not just the create subview.
        closeButtonClick();
    }

    void updateCreationFamilyView()
    {
        nowSelectGuardIndex = 0;
        // SetFamilyCost[0] is used as the coin type for the icon and SetFamilyCost[1] as the
        // amount shown.
        window.m_CreateAFamilyView.m_reouseIcon.icon = FGUIUtils.GetCoinUrl(ConfigAllControlVO.SetFamilyCost[0]);
        window.m_CreateAFamilyView.m_reouseConsume.text = ConfigAllControlVO.SetFamilyCost[1] + "";
        updateFamilyGuardShow();
    }

    /// <summary>
    /// 刷新守护模型
    /// </summary>
    private void updateFamilyGuardShow()
    {
        // Nothing is drawn when petData is null or the index is out of range.
        if (petData != null)
        {
            if (nowSelectGuardIndex < petData.Count)
            {
                if (creationViewModel == null)
                {
                    // The guardian model comes from the pet's EnemyBaseId mapped through
                    // ConfigEnemyBaseMgr.
                    creationViewModel = AddAnimator((uint)HotSingleton<ConfigEnemyBaseMgr>.Ins.getEnemyBaseModelId(petData[nowSelectGuardIndex].EnemyBaseId), window.m_CreateAFamilyView.m_petModel);
                }
                else
                {
                    creationViewModel.SetAnimation((uint)HotSingleton<ConfigEnemyBaseMgr>.Ins.getEnemyBaseModelId(petData[nowSelectGuardIndex].EnemyBaseId), true);
                }
            }
        }
    }

    void createLeftButtonClick()
    {
        nowSelectGuardIndex--;
        // Pressing left at 0 keeps the index at 0 and skips the refresh.
        if (nowSelectGuardIndex < 0)
        {
            nowSelectGuardIndex = 0;
            return;
        }
        updateFamilyGuardShow();
    }

    void createRightButtonClick()
    {
        nowSelectGuardIndex++;
        // Clamps at the last guardian. If petData is empty, the index stays at 0.
        if (nowSelectGuardIndex >= petData.Count)
        {
            nowSelectGuardIndex = petData.Count > 0 ? petData.Count - 1 : 0;
            return;
        }
        // The model is refreshed only when the index actually moved.
        updateFamilyGuardShow();
    }

    void descriptionButtonClick()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(14, PopupViewType.HelpTips, TipsType.NormalItem);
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
        // petData is reloaded on every Show, so the create view reflects the current pets.
        petData = HotSingleton<PetModel>.Ins.getPetListData();//守护家族用到
        if (data != null && data.Length > 0)
        {
            // Any other payload is ignored, and the list keeps its earlier content.
            if (data[0] is AckAllFamilyList)
            {
                UpdateView(data[0]);
            }
        }
    }

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<JoinTheFamilyWindow>();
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
