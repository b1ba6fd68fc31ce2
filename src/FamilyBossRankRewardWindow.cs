/*
 * Shows the family boss rank rewards in two lists, one for personal ranks and one for family
 * ranks. InitData splits the rank reward config table by type, with type 1 going to the personal
 * list and type 2 to the family list. It then appends a built entry for the participation award,
 * so both lists are ready before Show sets their item counts. Both list renderers pass their row's
 * config to SetItem, which fills the row's reward icons and picks the rank badge and label from
 * the config's ranking pair. Clicking a reward icon opens the tip for the item stored in that
 * icon's data.
 */
using System.Collections.Generic;
using FairyGUI;
using BrinoVex;
using ILGame;
using UI_Public;
using UnityEngine;
using UI_Family;

public class FamilyBossRankRewardWindow : UIBaseViewMode
    {
        /// <summary>
        /// Holds the tab controller's selected index as updated by TabChange; it stays -1 until the
        /// first tab change.
        /// </summary>
        private int selectIndex = -1;

        private UI_FamilyBossRankRewardWindow window;
        /// <summary>
        /// Personal rank rows: the type 1 configs followed by the participation entry built in
        /// InitData. ItemRender1 indexes into this list.
        /// </summary>
        private List<ConfigFamilyBossFirstVO> selfRankRewardCfgList;
        /// <summary>
        /// Family rank rows, made of the type 2 configs and indexed by ItemRender2.
        /// </summary>
        private List<ConfigFamilyBossFirstVO> familyRankRewardCfgList;
        
        public override string name => "FamilyBossRankRewardWindow";
        public override string Package => "UI_Family";
        
        public override List<string> DependPackageList
        {
            get
            {
                List<string> dependList=new List<string>();
                dependList.Add("UI_Public");
                return dependList;
            }
        }
        
        public override EUILiveModel UILiveModel => EUILiveModel.Normal;
        public override void Init()
        {
            AddBlackView();
            window = getUiWindow<UI_FamilyBossRankRewardWindow>();
            base.Init();
            // InitData must run before Show, because RefreshView sizes both lists from the data it
            // builds.
            InitData();
            InitList();
            InitBtns();
            InitText();
        }

        private void InitText()
        {
            window.m_tipsText1.text = FGUIUtils.FormatStringByLangID(55001);
            window.m_tipsText2.text = FGUIUtils.GetStringByLangID(55002);
        }

        private void InitBtns()
        {
            window.m_btn_back.onClick.Add(closeButtonClick);
            window.m_tabCtr.onChanged.Add(TabChange);
        }

        private void TabChange()
        {
            selectIndex = window.m_tabCtr.selectedIndex;
        }
        
        private void closeButtonClick(EventContext context)
        {
            Singleton<WindowManager>.Instance.Close<FamilyBossRankRewardWindow>();
        }

        private void InitList()
        {
            // The renderers are attached here, but rows are only drawn once RefreshView sets
            // numItems during Show.
            window.m_selfRankList.itemRenderer = ItemRender1;
            window.m_familyRankList.itemRenderer = ItemRender2;
        }
        
        private void ItemRender1(int index, GObject item)
        {
            UI_FamilyBossRankRewardCom cell = item as UI_FamilyBossRankRewardCom;    
            ConfigFamilyBossFirstVO cfg =  selfRankRewardCfgList[index];
            // Passing true makes SetItem treat this row as personal, so its icons show a
            // percentage label unless it is the participation entry.
            SetItem(cell, cfg,true);
        }
        private void ItemRender2(int index, GObject item)
        {
            UI_FamilyBossRankRewardCom cell = item as UI_FamilyBossRankRewardCom;    
            ConfigFamilyBossFirstVO cfg =  familyRankRewardCfgList[index];
            SetItem(cell, cfg);
        }

        /// <summary>
        /// Rebuilds one row's reward icons from cfg.Award, then chooses the rank badge index and
        /// rank text from cfg.ranking.
        /// </summary>
        private void SetItem(UI_FamilyBossRankRewardCom item, ConfigFamilyBossFirstVO cfg,bool isSelf=false)
        {
           int num = cfg.Award.Count;
           // Returns the old icons to the pool first, so a reused row does not keep icons from the
           // config it showed before.
           item.m_rewardList.RemoveChildrenToPool();
           for (int i = 0; i < num; i++)
           {
               UI_ItemPublicFrame gcom = item.m_rewardList.AddItemFromPool() as UI_ItemPublicFrame;    
           
               var award = cfg.Award[i];
               if (isSelf)
               {
                   // Type -1 only marks the participation entry built in InitData, which shows
                   // full item data the same way the family rows do.
                   if (cfg.type == -1)
                   {
                     Item  itemData = FGUIUtils.CreateItemData(award[0], award[1], award[2]);
                    setItemData(gcom, itemData, true);
                     gcom.data = itemData;
                   }
                   else
                   {
                       // Other personal rewards show only the icon, the quality frame and a
                       // localized label followed by cfg.percentage and a percent sign. For
                       // example, a percentage of 20 ends the label with "20%".
                       Item  itemData = FGUIUtils.CreateItemData(award[0], 0, 0);
                       ConfigItemVO itemVo = ConfigItemMgr.Ins.getVO(award[0]);
                       gcom.m_num.textFormat.size = 18;
                       gcom.m_num.text=FGUIUtils.GetStringByLangID(cfg.language)+cfg.percentage+"%";
                       gcom.m_bindCtrl.selectedIndex = 0;
                       gcom.m_itemIcon.texture = null;
                       gcom.m_frame.url= FGUIUtils.GetItemQualityURL(itemVo.itemQuality);
                       FGUIUtils.ShowItemIcon(gcom.m_itemIcon, itemVo.icon, IconType.PropItem);
                       gcom.data = itemData;
                   }
               }
               else
               {
                   Item  itemData = FGUIUtils.CreateItemData(award[0], award[1], award[2]);
                   setItemData(gcom, itemData, true);
                   gcom.data = itemData;
               }
              // Every icon gets the handler that reads gcom.data, so each branch above has to set
              // data.
              gcom.onClick.Add(onClickItem);
           }

           // A single rank of 1 to 3 selects badge 0 to 2, and a single rank above 3 selects badge
           // 3 with its number shown. For example, ranking {5,5} selects 3 and shows "5".
           int rankCtr = -1;
           if (cfg.ranking[0] == cfg.ranking[1]&& cfg.ranking[0]!= -1)
           {
               int num1 = cfg.ranking[0];
               if (num1 == 1 || num1 == 2 || num1 == 3)
               {
                   rankCtr=num1 - 1;
               }
               else
               {
                   rankCtr = 3;
               }

               item.m_rankNum.text = num1.ToString();
           }else if (cfg.ranking[0] == -1 && cfg.ranking[0] == -1)
           {
               // A ranking starting with -1 uses badge 3 and the label from language id 670037.
               rankCtr = 3;
               item.m_rankNum.text =
                   FGUIUtils.FormatStringByLangID(670037);
           }
           else
           {
               // Any other pair, such as a range, uses badge 3 and language id 670022. The
               // participation entry's {-2,0} ends up here.
               rankCtr = 3;
               item.m_rankNum.text =
                   FGUIUtils.FormatStringByLangID(670022);
           }

           item.m_rankCtr.selectedIndex = rankCtr;
        }
        
        private void onClickItem(EventContext context)
        {
             Item item = (context.sender as GObject).data as Item;
          ItemTipsMgr.Ins.ShowItemTipPanel(item.ConfigId, TipsType.NormalItem, context.data);
        }
        
        

        private void InitData()
        {
            selfRankRewardCfgList = new List<ConfigFamilyBossFirstVO>();
            familyRankRewardCfgList=new List<ConfigFamilyBossFirstVO>();
            // Configs whose type is neither 1 nor 2 are left out of both lists.
            foreach (ConfigFamilyBossFirstVO cfg in ConfigFamilyBossFirstMgr.Ins.GetAllTab().Values)
            {
                if (cfg.type == 1)
                {
                    selfRankRewardCfgList.Add(cfg);
                }else if (cfg.type == 2)
                {
                    familyRankRewardCfgList.Add(cfg);
                }
            }
            
            
            // The participation award comes from a 2D array. Each row is copied into its own list
            // so it has the same shape as the Award entries SetItem reads; for example, a 2×3
            // array gives two award entries of three values each.
            var AwardArr = ConfigAllControlVO.FamilyBOSSParticipationAward;
            ConfigFamilyBossFirstVO item = new ConfigFamilyBossFirstVO();
            item.type=-1; 
            // Ranking {-2,0} matches neither the single-rank branch nor the -1 branch in SetItem,
            // so this row gets badge 3 and language id 670022.
            item.ranking=new List<int>(){-2,0};
            var obj=new List<List<int>>();
            for (int i = 0; i < AwardArr.GetLength(0); i++)
            {
                var dd = new List<int>();
                for (int j = 0; j < AwardArr.GetLength(1); j++)
                {
                    dd.Add(AwardArr[i, j]);
                }
                obj.Add(dd);
            }
            item.Award=obj;
            // Added after the loop, so it appears below all the type 1 rows.
            selfRankRewardCfgList.Add(item);
        }


        public override void Show(params object[] data)
        {
            base.Show(data);
          RefreshView();
        }

        private void RefreshView()
        {
            // Setting numItems makes each list call its item renderer for every row.
            window.m_selfRankList.numItems = selfRankRewardCfgList.Count;
            window.m_familyRankList.numItems = familyRankRewardCfgList.Count;
        }

        public override void Close()
        {
            base.Close();
        }
    }
