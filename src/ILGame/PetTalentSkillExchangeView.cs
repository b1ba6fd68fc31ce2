/*
 * Lists the player's pets, lets the player pick one to preview its model and the currency it would
 * convert into, and shows the recycling book requirements. Show and each PetDataUpdate event both
 * run updaetePetList, which refills petList from PetModel and resets the selection. The row
 * renderer stores each row's index in item.data, so the click and long-press handlers can find the
 * pet again in petList. A click fills nowSelectPetData and nowSelectRecyleVO, and the exchange
 * button handler reads both.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using System.Linq;
using UniRx;
using UI_Pet;
using UI_Public;
using BrinoVex;
namespace ILGame
{
    /// <summary> 点击显示面板 </summary>
    public class PetTalentSkillExchangeView : UIViewBase
    {
        /// <summary> 宠天赋窗口UI </summary>
        private UI_PetTalentWindow m_window;
        ///<summary> UIPanel_xxx.cs </summary>
        private UI_PetTalentSkillExchangeView m_view;
        /// <summary> 宠天赋窗口 </summary>
        private PetTalentWindow m_mainWindow;
        /// <summary> 该页签宠物数据源 </summary>
        private List<PetData> petList;
        /// <summary> model </summary>
        private UIModel model;
        /// <summary> 当前选择回收的宠数据 </summary>
        private PetData nowSelectPetData;
        /// <summary> 当前选择回收的宠的回收信息 </summary>
        private ConfigLibrariesBooksVO nowSelectRecyleVO;
        public override void Init(GComponent ui, UIWindowBase window)
        {
            base.Init(ui, window);
            m_view = ui as UI_PetTalentSkillExchangeView;
            m_mainWindow = getWindow<PetTalentWindow>();
            m_window = getUiWindow<UI_PetTalentWindow>();
            // Rows are drawn on demand; in a virtual list only visible rows exist, so per-pet data
            // is read from petList by index and not kept on the row objects.
            m_view.m_petList.itemRenderer = petListRenderer;//宠物列表渲染
            m_view.m_petList.SetVirtual();//虚拟列表
            m_view.m_requireItemList.itemRenderer = requireItemListRenderer;//需求物美品列表渲染
            m_view.m_exchangeButton.onClick.Add(petRecycleButtonClick);//点击转化
        }
        public override void AddListener()
        {
            base.AddListener();
            //监听宠物数据
            EventDispatcher.AddEventListener(EventID.PetDataUpdate, updaetePetList);
        }

        public override void RemoveListener()
        {
            base.RemoveListener();
            EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, updaetePetList);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            //更新
            updaetePetList();
        }

        /// <summary> 更新宠物列表数据 </summary>
        private void updaetePetList()
        {
            // Index 0 of the selection controller is the state with no pet picked, and the list
            // selection is cleared below as well, so every refresh starts with nothing selected.
            m_view.m_isSelectCon.selectedIndex = 0;
            if (petList == null)
            {
                petList = new List<PetData>();
            }
            // The same list object is reused and refilled from the pet model's dictionary values,
            // so the row order follows that dictionary.
            petList.Clear();
            petList.AddRange(HotSingleton<PetModel>.Ins.getData().Values);
            // Controller index 1 means at least one pet exists; 0 is the empty state.
            m_view.m_isownCon.selectedIndex = petList.Count > 0 ? 1 : 0;
            m_view.m_petList.numItems = petList.Count;
            m_view.m_petList.SelectNone();
            m_view.m_requireItemList.numItems = ConfigCollectionStoreTableVO.PetRecyclingBooks.Length;
            // When there are exactly three requirement entries, the third child is centred
            // horizontally. EnsureBoundsCorrect first lays out the children so that their width
            // and x are current before x is overridden.
            if (ConfigCollectionStoreTableVO.PetRecyclingBooks.Length == 3)
            {
                m_view.m_requireItemList.EnsureBoundsCorrect();
                m_view.m_requireItemList.GetChildAt(2).x = m_view.m_requireItemList.width / 2 - m_view.m_requireItemList.GetChildAt(2).width / 2;
            }
        }
        /// <summary> 宠物列表渲染 </summary>
        private void petListRenderer(int index, GObject obj)
        {
            UI_petTalentSkillExchangeItem item = obj as UI_petTalentSkillExchangeItem;
            PetData petData = petList[index];
            //头像显示
            item.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            item.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            item.m_PetAvatar.GetController("qualityCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(petData.EnemyBaseId).petQuality;
            item.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(petData.EnemyBaseId).icon_pethead);
            //宠名称
            item.m_petName.text = petData.Name;
            //出战状态
            item.m_isStateCon.selectedIndex = petData.Status;
            //星星
            item.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = petData.MeltQuality;
            item.m_gradeButton.GetController("gradeCon").selectedIndex = petData.getEnemyBaseQuality;
            //战力
            item.m_fightText.SetVar("num", HotSingleton<PetModel>.Ins.returnPetFightingNew(petData, 2).ToString()).FlushVars();
            //属性列表
            PetUtil.petPropertyShow(item.m_petNewPropertyItemList, petData, false);
            // The row index is stored on the item so that the click and long-press callbacks can
            // look the pet up in petList.
            item.data = index;
            item.onClick.Add(petListRendererClick);
            m_mainWindow.LongPressAdd(item, true, 0.0f, 0.65f, petListRenderLongPressClick);
        }

        /// <summary> 宠物列表长按回调 </summary>
        private void petListRenderLongPressClick(EventContext obj)
        {
            // The index was saved on the row when it was rendered. The bound check avoids opening
            // details if petList has become shorter since then.
            int index = (int)(obj.sender as LongPressGesture).host.data;
            if (index < petList.Count)
            {
                Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(petList, index);
            }
        }

        /// <summary> 宠物列表点击回调 </summary>
        private void petListRendererClick(EventContext obj)
        {
            int index = (int)(obj.sender as GObject).data;
            nowSelectPetData = petList[index];
            m_view.m_isSelectCon.selectedIndex = 1;
            //名字
            m_view.m_petName.text = nowSelectPetData.Name;
            //添加动物模型
            if (model == null)
            {
                // The model is created on the first click and then reused; later clicks only
                // switch its animation to the newly chosen pet.
                model = m_mainWindow.AddAnimator(HotSingleton<PetModel>.Ins.getPetShowModelId(nowSelectPetData), m_view.m_petModel);
            }
            else
            {
                model.SetAnimation(HotSingleton<PetModel>.Ins.getPetShowModelId(nowSelectPetData), true);
            }
            //转化后的物美
            nowSelectRecyleVO = HotSingleton<ConfigLibrariesBooksMgr>.Ins.getRecyleVO(2, nowSelectPetData.getPetType);          
            // If there is no recycling entry for this pet type, the result item is not updated and
            // keeps what it showed before.
            if (nowSelectRecyleVO != null)
            {
                int fight = HotSingleton<PetModel>.Ins.returnPetFightingNew(nowSelectPetData, 2);               
                double fightAddnum = fightAddNum(fight, nowSelectRecyleVO);
                int showcharge = 0;
                //折扣计算
                for (int i = 0; i < nowSelectRecyleVO.Coefficient.Count; i++)
                {
                    List<int> dataChild = nowSelectRecyleVO.Coefficient[i];
                    // Coefficient rows are read as a MeltQuality followed by a percentage. The
                    // first row whose first value matches wins, rows shorter than two are skipped,
                    // and no match leaves the percentage at 0.
                    if (dataChild.Count > 1 && dataChild[0] == nowSelectPetData.MeltQuality)
                    {
                        showcharge = dataChild[1];
                        break;
                    }
                }
                var item = m_view.m_resultItem as UI_gemMaterItem;
                item.m_item.m_itemIcon.icon = FGUIUtils.GetCoinUrl(nowSelectRecyleVO.Currency);
                // Price is InitialPrice times (1 + fight bonus + percentage / 100), floored. For
                // example, InitialPrice 200, bonus 1.0 and 20 percent give 200 * 2.2 = 440.
                item.m_item.m_num.SetVar("num", Math.Floor((nowSelectRecyleVO.InitialPrice * (1 + fightAddnum + showcharge / 100d))).ToString()).FlushVars();
                item.title = FGUIUtils.GetItemName(nowSelectRecyleVO.Currency);
            }
        }
        /// <summary> 战力加成 </summary>
        private double fightAddNum(double fight, ConfigLibrariesBooksVO data)
        {
            // Each ScoresIncrease row is a tier of start, end and rate, read in order. A tier that
            // fight fully passes adds (end - start) * rate. The tier containing fight adds only
            // (fight - start) * rate and stops the loop, as does a tier that starts above fight.
            // For tiers [0,1000,5] and [1000,2000,10] with fight 1500, the total is 5000 + 5000 =
            // 10000, which divided by 10000 gives 1.0.
            double num = 0;
            List<List<int>> ScoresIncrease = data.ScoresIncrease;
            for (int i = 0; i < ScoresIncrease.Count; i++)
            {
                var init = ScoresIncrease[i][0];
                var end = ScoresIncrease[i][1];
                var number = ScoresIncrease[i][2];
                if (fight < init)
                {
                    break;
                }

                if (fight >= end)
                {
                    num += (end - init) * number;
                }
                else
                {
                    num += (fight - init) * number;
                    break;
                }
            }
            return num / 10000d;
        }
        /// <summary> 需求物美列表渲染 </summary>
        private void requireItemListRenderer(int index, GObject obj)
        {
            UI_tanlentSkillExchangeTermItem item = obj as UI_tanlentSkillExchangeTermItem;
            //回收物美的等级
            int temp = ConfigCollectionStoreTableVO.PetRecyclingBooks[index];
            item.m_gradeButton.GetController("gradeCon").selectedIndex = temp;
            // Grade values start at 1, so temp - 1 selects the ClevelPet row. Its columns are the
            // fight value, the aptitude level controller index and the count shown.
            int fight = ConfigCollectionStoreTableVO.ClevelPet[temp - 1, 0];
            item.m_fighting.text = fight.ToString();
            item.m_petAptitudeTextItem.m_levelCon.selectedIndex = ConfigCollectionStoreTableVO.ClevelPet[temp - 1, 1];
            int num = ConfigCollectionStoreTableVO.ClevelPet[temp - 1, 2];
            item.m_num.SetVar("num", num.ToString()).FlushVars();
        }

        /// <summary> 宠物回收页签中,点击回收按钮 </summary>
        private void petRecycleButtonClick()
        {
            // Any non-zero Status stops the exchange with a language tip.
            if (nowSelectPetData.Status != 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(114003);
                return;
            }
            if (nowSelectPetData != null && nowSelectRecyleVO != null)
            {
                // A pet that has runes or used items opens a notice confirmation window, and the
                // handler returns.
                if (nowSelectPetData.RunesCount > 0 || nowSelectPetData.UseItemCount > 0)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180056, () =>
                    {
                    });
                    return;
                }
            }
        }
        public override void Close()
        {
            base.Close();
        }
    }
}
