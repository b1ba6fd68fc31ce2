/*
 * A top-layer window that lets the player choose which of a pet's skill slots a skill-learning bag
 * item should fill. Show receives a pet id and the bag item, reads the skill id from the item's
 * config argument, looks up the pet and draws the existing children of the skill list. Clicking a
 * slot stores its index in m_selectSkillIndex. The learn button checks that selection and the
 * skill's limit tag, then sends a use-item request carrying the slot index and closes the window.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Bag;
using BrinoVex;

public class BagPetSkillLearningWindow : UIWindowBase
{
    private UI_BagPetSkillLearningWindow window;
    public override string name { get { return "BagPetSkillLearningWindow"; } }
    public override string Package { get { return "UI_Bag"; } }

    public override EUILayer UILayer { get { return EUILayer.Top; } }
    public override EUILiveModel UILiveModel { get { return EUILiveModel.HideDispose; } }

    /// <summary>
    /// Each read builds a fresh list naming UI_Public as the one dependency package.
    /// </summary>
    public override List<string> DependPackageList {
        get {
            var tmpList = new List<string>();
            tmpList.Add("UI_Public");
            return tmpList;
        }
    }

    private Item m_item;
    private PetData m_curPet;
    /// <summary>
    /// Filled by int.TryParse, which writes 0 when the config argument is not an integer.
    /// </summary>
    private int m_skillId;
    /// <summary>
    /// -1 means no slot is chosen; onClickUseBtn acts only when it is 0 or more.
    /// </summary>
    private int m_selectSkillIndex;

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_BagPetSkillLearningWindow>();
        window.m_cancelBtn.onClick.Add(onClickCloseBtn);
        window.m_learnBtn.onClick.Add(onClickUseBtn);
    }


    public override void Show(params object[] data)
    {
        base.Show(data);
        // Reset before the argument check so a slot picked during an earlier Show does not carry
        // over.
        m_selectSkillIndex = -1;
        // Exactly two arguments are expected: a boxed int pet id and the BagItem. Any other shape
        // leaves the fields from the last Show and skips the redraw.
        if (data != null && data.Length == 2)
        {
            int petId = (int)data[0];
            m_item = data[1] as BagItem;
            int.TryParse(m_item.Config.argument, out m_skillId);
            m_curPet = PetModel.Ins.getPetData(petId);
            refreshView();
        }
    }

    private void refreshView()
    {
        // Clears only the list's highlight; the stored slot index was reset in Show.
        window.m_skillList.ClearSelection();

        ConfigPetSkillVO configPetSkillVO = ConfigPetSkillMgr.Ins.getVO(m_skillId);
        if (configPetSkillVO != null)
        {
            window.m_skillName.SetVar("skillName", FGUIUtils.GetStringByLangID(configPetSkillVO.name)).FlushVars();
        }

        // Walks the list's existing children instead of setting an item count. With 6 children and
        // SkillSize 4, children 0-3 are drawn and 4-5 are hidden.
        for (int i = 0; i < window.m_skillList.numChildren; i++)
        {
            if (i < m_curPet.SkillSize)
            {
                skillRenderer(i, window.m_skillList.GetChildAt(i));
            }
            else
            {
                hideSkillItem(window.m_skillList.GetChildAt(i));
            }
        }
    }

    /// <summary>
    /// Picks one of three m_addSkillCon pages. Page 0 shows a learned skill's icon and name, page 1
    /// an open slot (index below SkillSize but past Skills.Count), and page 2 a slot past
    /// SkillSize. With SkillSize 4 and two skills, slots 0-1 get page 0 and slots 2-3 get page 1.
    /// An index at or past ConfigAllControlVO.petSkillList keeps its previous page and name.
    /// </summary>
    private void skillRenderer(int index, GObject obj)
    {
        UI_SkillButton skillButton = obj as UI_SkillButton;
        skillButton.visible = true;
        UI_SkillIcon skillIcon = skillButton.m_iconButton;
        if (index < ConfigAllControlVO.petSkillList)
        {
            if (index < m_curPet.SkillSize)
            {
                if (index < m_curPet.Skills.Count)
                {
                    skillIcon.m_addSkillCon.selectedIndex = 0;
                    skillIcon.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public",
                        ConfigPetSkillMgr.Ins.getVO(m_curPet.Skills[index]).icon.ToString());
                    skillButton.m_name.text =
                        FGUIUtils.GetStringByLangID(ConfigPetSkillMgr.Ins.getVO(m_curPet.Skills[index]).name);
                }
                else
                {
                    skillIcon.m_addSkillCon.selectedIndex = 1;
                    skillButton.m_name.text = FGUIUtils.FormatStringByLangID(520251);
                }
            }
            else
            {
                skillIcon.m_addSkillCon.selectedIndex = 2;
                skillButton.m_name.text = "";
            }
        }

        // The slot index is stored on the button so onClickSelectSkill can read it back.
        skillButton.data = index;
        skillButton.onClick.Add(onClickSelectSkill);
    }

    private void hideSkillItem(GObject obj)
    {
        UI_SkillButton skillButton = obj as UI_SkillButton;
        skillButton.visible = false;
    }

    private void onClickSelectSkill(EventContext context)
    {
        UI_SkillButton skillButton = context.sender as UI_SkillButton;
        m_selectSkillIndex = (int)skillButton.data;
    }

    private void onClickUseBtn()
    {
        if (m_selectSkillIndex >= 0)
        {
            ConfigPetSkillVO configPetSkillVO = ConfigPetSkillMgr.Ins.getVO(m_skillId);
            // Learning goes ahead only when the skill config's limitTag contains the pet's
            // getEnemyBaseFormatId; otherwise a language tip is shown.
            if (configPetSkillVO != null && configPetSkillVO.limitTag.Contains(m_curPet.getEnemyBaseFormatId))
            {
                ItemUseParam param = new ItemUseParam();
                param.SkillIndex = m_selectSkillIndex;
                // When the pet's bind value is 3, a confirmation notice opens, and the request is
                // sent only from its confirm callback.
                if (PetModel.Ins.getPetBind(m_curPet.Id) == 3)
                {
                    TipsMgr.Ins.OpenNoticeConfirmWindow(900015, () =>
                    {
                        // Arguments are the item id, its bag index, a count of 1, 0, the pet id
                        // and the param holding the chosen slot.
                        ProxyMgr.Ins.bagProxy.ReqUseItem(m_item.Id, m_item.Index, 1, 0, m_curPet.Id, param);
                    });
                }
                else
                {
                    ProxyMgr.Ins.bagProxy.ReqUseItem(m_item.Id, m_item.Index, 1, 0, m_curPet.Id, param);
                }
            }
            else
            {
                TipsMgr.Ins.ShowLanguageTips(520254);
            }

            // Also runs after the limit-tag refusal and while the confirmation notice is still
            // open; the callback reads m_item and m_curPet only when it is confirmed.
            onClickCloseBtn();
        }
        else
        {
            // With no slot chosen, a tip is shown and the window stays open.
            TipsMgr.Ins.ShowLanguageTips(520044);
        }
    }

    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<BagPetSkillLearningWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}
