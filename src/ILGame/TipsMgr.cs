/*
 * Gathers the game's tip, warning, notice and popup entry points behind one singleton. Most
 * methods turn a config or language ID into text, then hand it to a window opened through UIWinMgr
 * or WindowManager. FairyGUI popups are built once per PopupViewType, kept in popupList, and
 * reused until DetroyPopupView disposes them. Notice windows are skipped when their ID has an
 * entry in the settings dictionary, and both callbacks then run at once. The bag handlers send
 * sell or delete requests to the bag proxy, asking for confirmation first for character equipment
 * and for quality 4 or higher.
 */
namespace ILGame
{
    using System;
    using System.Collections.Generic;
    using FairyGUI;
    using GameStone;
    using LitJson;
    using BrinoVex;

    /// <summary>
    /// 文字提示界面类型
    /// </summary>
    public enum TipsViewType
    {
        WordTips, // 消息提示
        SerialTips, // 双行提示
        BattleLimitTips, //战场限时提示
        BattleFloatingWords, //战场飘字提示
        TransferBattleTips// 传送跨服战场倒计时提示（注：至少3行，依次顺推）
    }


    /// <summary>
    /// 消息提示参数类
    /// </summary>
    public class TipsParam
    {
        public TipsViewType viewType;
        public TipsType tipsType;
        public int id;
        public string title;
        public string content;

        /// <summary>
        /// Every argument except the view type has a default, so ShowTips only needs to supply the
        /// view type and content.
        /// </summary>
        public TipsParam(TipsViewType _viewType, TipsType _tipsType = TipsType.Other, int _id = 0, string _title = "", string _content = "")
        {
            this.viewType = _viewType;
            this.tipsType = _tipsType;
            this.id = _id;
            this.title = _title;
            this.content = _content;
        }
    }

	/// <summary>
	/// 提示tips统一管理
	/// </summary>
    public class TipsMgr : HotSingleton<TipsMgr> 
	{
        #region 扩展接口
        protected override void Init()
        {
        }

        public override void Destroy()
        {
        }
        #endregion

        #region 文字提示

        // 原始消息提示接口（飘字飞出动画提示）
        public void OpenTipsWord(int code)
        {
            // Resolves the code to its configured text and shows it through the asynchronous
            // opener, so this overload has no display delay argument.
            string word = ConfigTipMgr.Ins.getTips(code);

            OpenTipsWordAsync(word);
        }

        public void OpenTipsWordAsync(string word)
        {
            UIWinMgr.Ins.OpenAsync<TipsWord>(word);
        }

        /// <summary>
        /// Opens TipsWord synchronously so the text and the delay (5 by default) can be set on the
        /// returned instance before its Open is called.
        /// </summary>
        public void OpenTipsWord(string word, float delayTime = 5)
        {
            var ui = UIWinMgr.Ins.Open<TipsWord>();
            ui.setTips(word, delayTime);
            ui.Open();
        }
        #endregion
        
        #region 警告提示弹窗
        /// <summary>
        /// 开启警告弹窗代码提示
        /// </summary>
        /// <param name="mode">模式</param>
        /// <param name="code">代码</param>
        /// <param name="callback">确定点击事件</param>
        /// <param name="title">窗口标题</param>
        /// <param name="wordSecond">提示次级文本</param>
        public void OpenWarningPopup(WarningMode mode, int code, Action<WarningButton> callback = null, string title = null, string wordSecond = null)
        {
            // Resolves the code to its main text and delegates, so both overloads build the popup
            // in the same way.
            string wordMain = ConfigTipMgr.Ins.getTips(code);
            OpenWarningPopup(mode, wordMain, callback, title, wordSecond);
        }

        /// <summary>
        /// 开启警告弹窗文本提示
        /// </summary>
        /// <param name="mode">模式</param>
        /// <param name="wordMain">文本</param>
        /// <param name="callback">确定点击事件</param>
        /// <param name="title">窗口标题</param>
        /// <param name="wordSecond">提示次级文本</param>
        public void OpenWarningPopup(WarningMode mode, string wordMain, Action<WarningButton> callback = null, string title = null, string wordSecond = null)
        {
            // The text is set before the callback. The callback receives the WarningButton that
            // was clicked, and null means no handler.
            WarningPopup warningPopup = UIWinMgr.Ins.Open<WarningPopup>(null, true, false);
            warningPopup.setWarningText(mode, title, wordMain, wordSecond);
            warningPopup.setActionCallback(callback);
        }
        #endregion
        
        
        /// <summary>
        /// 显示错误提示
        /// </summary>
        public void ShowErrorTips(int errorCode, params object[] values)
        {
            // getTips gives the text for the error code, which may hold string.Format placeholders
            // filled from values.
            var errorInfo = ConfigTipMgr.Ins.getTips(errorCode);
            // Format is called only when values are supplied, so text with no arguments is shown
            // as is, braces included.
            if (values != null && values.Length > 0)
                ShowTips(string.Format(errorInfo, values));
            else
                ShowTips(errorInfo);
        }

        /// <summary>
        /// 显示多语言tips
        /// </summary>
        /// <param name="languageId">语言Id </param>
        /// <param name="values">语言参数</param>
        public void ShowLanguageTips(int languageId, params object[] values)
        {
            // Works like ShowErrorTips but reads from the language table, so placeholders in the
            // text are filled from values in order.
            var tipsString = FGUIUtils.GetStringByLangID(languageId);
            if (values != null && values.Length > 0)
                ShowTips(string.Format(tipsString, values));
            else
                ShowTips(tipsString);
        }

        /// <summary>
        /// 显示消息提示
        /// </summary>
        /// <param name="content"></param>
        /// <param name="viewType"></param>
        public void ShowTips(string content, TipsViewType viewType = TipsViewType.WordTips)
        {
            // Wraps the content with type Other, id 0 and an empty title. Only content and
            // viewType vary between callers.
            var param = new TipsParam(viewType, TipsType.Other, 0, "", content);
            Singleton<WindowManager>.Instance.Open<TipsWindow>(param);
        }



        #region 通知提示框

        /// <summary>
        /// 打开通知提示界面
        /// </summary>
        public void OpenNoticeConfirmWindowItemTips(int popTipsID = 0, Action btnRightEvent = null, Action btnLeftEvent = null, params object[] args)
        {
            // 二次弹框提示（暂时默认，不存储）
            if (!BrinoVex.HotSingleton<SettingModel>.Ins.tipsShowSettingDic.ContainsKey(popTipsID))
            {
                // Runs only when popTipsID has no entry in the settings dictionary. Content stays
                // empty unless the pop tips table has the ID.
                string content = "";
                NoticeConfirmTypeData noticeData = new NoticeConfirmTypeData();
                // When a caller passes no extra arguments, params still gives an empty array, so
                // the lookup runs. Only an explicit null skips it.
                if (args != null)
                {
                    ConfigPopTipsVO tipsVO = ConfigPopTipsMgr.Ins.getVO(popTipsID);
                    if (tipsVO != null)
                    {
                        content = FGUIUtils.GetStringByLangID(tipsVO.message);
                    }
                    else
                    {
                        // A missing ID is logged and the window still opens with empty content.
                        Zero.Log.error("二次弹框提示表找不到改提示,ID=" + popTipsID);
                    }

                    // Unlike OpenNoticeConfirmWindow, the arguments are not formatted into the
                    // text. Only a CommonConfigItemData in the first slot is used, and it is
                    // attached to the notice data.
                    if (args.Length > 0)
                    {
                        if (args[0] is CommonConfigItemData)
                        {
                            var item = args[0] as CommonConfigItemData;
                            noticeData.itemData = item;
                        }
                    }
                }

                // The right-button callback is the one passed as the confirm action. Both
                // callbacks may be null.
                noticeData.UpdateData(popTipsID, btnRightEvent, content, btnLeftEvent);
                Singleton<WindowManager>.Instance.Open<NoticeConfirmWindow>(noticeData);
            }
            else
            {
                // With the ID present in the settings dictionary, no window opens. The right
                // callback runs first, then the left, so callers should not expect a choice
                // between them.
                btnRightEvent?.Invoke();
                btnLeftEvent?.Invoke();
            }

        }


        /// <summary>
        /// 打开通知提示界面
        /// </summary>
        public void OpenNoticeConfirmWindow(int popTipsID = 0, Action btnRightEvent = null, Action btnLeftEvent = null, params object[] args)
        {
            // 二次弹框提示（暂时默认，不存储）
            if (!BrinoVex.HotSingleton<SettingModel>.Ins.tipsShowSettingDic.ContainsKey(popTipsID))
            {
                string content = "";
                if (args != null)
                {
                    ConfigPopTipsVO tipsVO = ConfigPopTipsMgr.Ins.getVO(popTipsID);
                    if (tipsVO != null)
                    {
                        // The language text is a format string filled with args. For example,
                        // BagDearItem passes one localized word, which replaces {0}.
                        content = string.Format(FGUIUtils.GetStringByLangID(tipsVO.message), args);
                    }
                    else
                    {
                        Zero.Log.error("二次弹框提示表找不到改提示,ID=" + popTipsID);
                    }
                }

                // Built after the lookup so it carries empty content when args was null or the ID
                // was missing.
                NoticeConfirmTypeData noticeData = new NoticeConfirmTypeData();
                noticeData.UpdateData(popTipsID, btnRightEvent, content, btnLeftEvent);
                Singleton<WindowManager>.Instance.Open<NoticeConfirmWindow>(noticeData);
            }
            else
            {
                btnRightEvent?.Invoke();
                btnLeftEvent?.Invoke();
            }

        }

        /// <summary>
        /// 打开通知提示界面
        /// </summary>
        public void OpenNoticeWindow(string message, string title = "", Action btnRightEvent = null, Action btnLeftEvent = null)
        {
            // ID 0 and an explicit message and title, so this path reads no config and ignores the
            // settings dictionary.
            NoticeConfirmTypeData noticeData = new NoticeConfirmTypeData();
            noticeData.UpdateData(0, btnRightEvent, message, btnLeftEvent, title);
            Singleton<WindowManager>.Instance.Open<NoticeConfirmWindow>(noticeData);
        }

        /// <summary>
        /// 关闭通知提示界面
        /// </summary>
        public void CloseNoticeWindow()
        {
            // Checks first so calling this with no notice window open does nothing.
            if (Singleton<WindowManager>.Instance.IsOpenWindow<NoticeConfirmWindow>())
            {
                Singleton<WindowManager>.Instance.Close<NoticeConfirmWindow>();
            }
        }

        #endregion


        #region FGUI-Popup

        /// <summary>
        /// One reusable view per popup type. An entry exists only after its FairyGUI component was
        /// created and Init was called on it.
        /// </summary>
        private Dictionary<PopupViewType, PopupBaseView> popupList = new Dictionary<PopupViewType, PopupBaseView>();
        public void OpenPopup(int id, PopupViewType popupViewType = PopupViewType.ItemTips, TipsType tipsType = TipsType.NormalItem, params object[] args)
        {
            // Creation happens only on first use of a type. Later calls reuse the cached view and
            // just refresh its contents.
            if (!popupList.ContainsKey(popupViewType))
            {
                GComponent comUi = null;
                switch (popupViewType)
                {
                    case PopupViewType.ItemTips:
                        // Each case creates the component from its FairyGUI package and names it.
                        // The name is later sent with the guide event.
                        comUi = UIPackage.CreateObject("UI_Popup", "ItemTipsView").asCom;
                        comUi.name = "ItemTipsView";
                        popupList[popupViewType] = new PopupItemTipsView();
                        break;
                    case PopupViewType.HelpTips:
                        comUi = UIPackage.CreateObject("UI_Popup", "SystemTipsView").asCom;
                        comUi.name = "SystemTipsView";
                        popupList[popupViewType] = new PopupHelpTipsView();
                        break;
                    case PopupViewType.PlayerTips:
                        comUi = UIPackage.CreateObject("UI_Popup", "PopupPlayerTipsView").asCom;
                        comUi.name = "PopupPlayerTipsView";
                        popupList[popupViewType] = new PopupPlayerTipsView();
                        break;
                    case PopupViewType.SkillTips:
                        comUi = UIPackage.CreateObject("UI_Popup", "SkillTipsView").asCom;
                        comUi.name = "SkillTipsView";
                        popupList[popupViewType] = new PopupSkillTipsView();
                        break;
                    case PopupViewType.PetReincarnationForntTips:
                        comUi = UIPackage.CreateObject("UI_Popup", "PopupPetReincarnationFrontView").asCom;
                        comUi.name = "PopupPetReincarnationFrontView";
                        popupList[popupViewType] = new PopupPetReincarnationFrontView();
                        break;
                    case PopupViewType.BuffTips:
                        comUi = UIPackage.CreateObject("UI_Popup", "BuffTipsView").asCom;
                        comUi.name = "BuffTipsView";
                        popupList[popupViewType] = new PopupBuffTipsView();
                        break;
                    case PopupViewType.DailyActivities:
                        comUi = UIPackage.CreateObject("UI_Popup", "DailyActivitiesPopUpView").asCom;
                        comUi.name = "DailyActivitiesPopUpView";
                        popupList[popupViewType] = new DailyActivitiesPopUpView();
                        break;
                    case PopupViewType.PetNatureAttrisDesc:
                        comUi = UIPackage.CreateObject("UI_Popup", "PetNatureAttrisTipsView").asCom;
                        comUi.name = "PetNatureAttrisTipsView";
                        popupList[popupViewType] = new PetNatureAttrisTipsView();
                        break;
                    case PopupViewType.FamilyBossAwardRandomTips:
                        comUi = UIPackage.CreateObject("UI_Family", "FamilyBossAwardRandomView").asCom;
                        comUi.name = "FamilyBossAwardRandomView";
                        popupList[popupViewType] = new FamilyBossAwardRandomView();
                        break;
                    case PopupViewType.GemDetailsTips:
                        comUi = UIPackage.CreateObject("UI_Popup", "PopupGemDetailsView").asCom;
                        comUi.name = "PopupGemDetailsView";
                        popupList[popupViewType] = new PopupGemDetailsView();
                        break;
                    case PopupViewType.ArtifactSuitTips:
                        comUi = UIPackage.CreateObject("UI_Popup", "PopupArtifactSuitView").asCom;
                        comUi.name = "PopupArtifactSuitView";
                        popupList[popupViewType] = new PopupArtifactSuitView();
                        break;
                    case PopupViewType.ArtifactDevelopItemTips:
                        comUi = UIPackage.CreateObject("UI_Popup", "PopupArtifactDevelopItemView").asCom;
                        comUi.name = "PopupArtifactDevelopItemView";
                        popupList[popupViewType] = new PopupArtifactDevelopItemView();
                        break;
                }

                // A type with no case leaves comUi null and nothing in the cache, so the call does
                // nothing.
                if (comUi == null) return;
                popupList[popupViewType].Init(comUi);
            }

            // Registered on every open so the view removes its listeners when FairyGUI takes it
            // off the stage, pairing with AddListener below.
            popupList[popupViewType].m_ui.onRemovedFromStage.Add(popupList[popupViewType].RemoveListener);
            // Show fills the view with this ID, tip type and arguments before its listeners are
            // added and it is displayed.
            popupList[popupViewType].Show(id, tipsType, args);
            popupList[popupViewType].AddListener();

            // Sets the sorting order before GRoot shows the component as a popup.
            popupList[popupViewType].m_ui.sortingOrder = 4;
            // As a FairyGUI popup, the view is closed by GRoot when the user clicks outside it.
            GRoot.inst.ShowPopup(popupList[popupViewType].m_ui);

            //打开窗口，用来通知引导
            EventID.Guide_OpenWindow.gameEventNotifyAll(popupList[popupViewType].m_ui.name);
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="ui"></param>
        public void ClosePopupView(GComponent ui = null)
        {
            // With the default null, FairyGUI's GRoot hides all of its open popups, not just one.
            GRoot.inst.HidePopup(ui);
        }

        /// <summary>
        /// 打开使用类道具弹窗
        /// </summary>
        public void OpenUseItemTips(int itemConfigId, int costCount = 1, int viewType = 0, int useFuntionType = 0, params object[] args)
        {
            // Passes every argument straight to the UseItemTipsWindow opener. The count defaults
            // to 1 and the view and use types to 0.
            Singleton<WindowManager>.Instance.Open<UseItemTipsWindow>(itemConfigId, costCount, viewType, useFuntionType, args);
        }

        /// <summary>
        /// 销毁弹窗模块UI
        /// </summary>
        public void DetroyPopupView()
        {
            // Removes and disposes each cached component before the view's own Destroy. The null
            // checks allow entries whose view or component is missing.
            foreach (var item in popupList.Values)
            {
                item?.m_ui?.RemoveFromParent();
                item?.m_ui?.Dispose();
                item?.Destroy();
            }

            // Clearing the cache makes the next OpenPopup rebuild its component from the package.
            popupList?.Clear();
        }
        #endregion
        
        #region 奖励获得信息飘字
        //上下位置 按奖励数组顺序 获取的道具是全局背包道具表的
        public void ShowRewardTips(List<List<int>> rewards)//[道具Id，数量]
        {
            // Shows one floating tip per reward, in list order. Each inner list is read as [item
            // id, count] and must have at least two entries.
            for (int i = 0; i < rewards.Count; i++)
            {
                // The template is fetched and colour-filtered again on each pass because
                // string.Format below replaces the local content.
                string content =
                    ConfigColorMgr.Ins.StrFilter(FGUIUtils.GetStringByLangID(520249));
                // For example, [1001, 3] formats the item's localized name into {0} and "x3" into
                // {1}.
                var itemId = rewards[i][0];
                var itemCount = rewards[i][1];
                
                // The item table is checked first. Only when it has no entry is the pet equipment
                // table tried, and an ID found in neither shows no tip.
                var itemVO = ConfigItemMgr.Ins.getVO(itemId);
                if(itemVO!=null)
                {
                    content = string.Format(content, FGUIUtils.GetStringByLangID(itemVO.name),
                        "x" + itemCount);
                    ShowTips(content);
                }
                else
                {
                    //是否宠物装备的道具Id
                    ConfigPetEquipVO equipVo = ConfigPetEquipMgr.Ins.getVO(itemId);
                    // A pet equipment ID uses its own localized name with the same template and
                    // count.
                    if (equipVo != null)
                    {
                        content = string.Format(content, FGUIUtils.GetStringByLangID(equipVo.name),
                            "x" + itemCount);
                        ShowTips(content);
                    }
                
                }
               
            }
           
        }

        /// <summary>
        /// Single-reward form of the method above. The list must hold the item id at index 0 and
        /// the count at index 1.
        /// </summary>
        public void ShowRewardTips(List<int> rewards)
        {
            string content =
                ConfigColorMgr.Ins.StrFilter(FGUIUtils.GetStringByLangID(520249));
            // No length check is made, so a list shorter than two entries throws.
            var itemId = rewards[0];
            var itemCount = rewards[1];
                
            var itemVO = ConfigItemMgr.Ins.getVO(itemId);
            if(itemVO!=null)
            {
                content = string.Format(content, FGUIUtils.GetStringByLangID(itemVO.name),
                    "x" + itemCount);
                ShowTips(content);
            }
            else
            {
                //是否宠物装备的道具Id
                ConfigPetEquipVO equipVo = ConfigPetEquipMgr.Ins.getVO(itemId);
                if (equipVo != null)
                {
                    content = string.Format(content, FGUIUtils.GetStringByLangID(equipVo.name),
                        "x" + itemCount);
                    ShowTips(content);
                }
            }
           
        }
        #endregion
        
        #region 道具出售/删除操作
        
        /// <summary>
        /// 出售或删除道具
        /// </summary>
        /// <param name="bagitem"></param>
        /// <param name="sellOrDelete"></param>
        /// <param name="count"></param>
        private void SellOrDelete(Item bagitem, int sellOrDelete, int count)
        {
                // A value of 2 deletes by bag slot index. Any other value sells, which needs both
                // the item id and the index.
                if (sellOrDelete == 2)
                {
                    BrinoVex.HotSingleton<ProxyMgr>.Ins.bagProxy.ReqDeleteItem(bagitem.Index, count);
                }
                else
                {
                    BrinoVex.HotSingleton<ProxyMgr>.Ins.bagProxy.ReqSellItem(bagitem.Id, bagitem.Index, count);
                    // Selling also closes the sale display window, which deleting leaves open.
                    Singleton<WindowManager>.Instance.Close<ItemSaleDisplayWindow>();
                }
        }

        /// <summary>
        /// sellOrDelete uses 0 for no action, 1 for sell and 2 for delete. Higher-risk items go
        /// through a notice confirmation whose confirm action does the request.
        /// </summary>
        public void BagDearItem(Item bagitem, int sellOrDelete, int count = 1)
        {
                // Zero ends the call before any request or window.
                if (sellOrDelete == 0)
                {
                    return;
                }

                // Counts below 1 fall back to 1, so 0 or -5 requests one item while 4 requests
                // four.
                var deleteCount = 1;
                if (count >= 1)
                {
                    deleteCount = count;
                }

                // Equipment is handled fully in this branch and always returns. The code below is
                // reached only by non-equipment items.
                if (bagitem.isEquipItem())
                {
                    EquipItem bagEquipItem = bagitem as EquipItem;
                    if (bagEquipItem != null)
                    {
                        //宠物装备和角色装备区分开，提示角色装备
                        if (bagEquipItem.Character >= 1)
                        {
                            // A Character of 1 and any higher value get different language text,
                            // which is passed as the format argument of the confirmation.
                            int txtid = bagEquipItem.Character == 1 ? 397046 : 810827;
                            // Picks the pop tips ID by action: 1 uses the sell entry and 2 the
                            // delete entry.
                            int Popuptipsid = sellOrDelete == 1 ? 180049 : 180048;
                            //道具出售提示
                            TipsMgr.Ins.OpenNoticeConfirmWindow(Popuptipsid, () =>
                            {
                                SellOrDelete(bagitem, sellOrDelete, deleteCount);
                            },
                                null, FGUIUtils.GetStringByLangID(txtid));
                        }
                        else if (bagitem.ItemQuality >= 4)
                        {
                            // Equipment without a character value but of quality 4 or higher still
                            // asks for confirmation, using a different pop tips ID for sell and
                            // delete.
                            int txtid = sellOrDelete == 1 ? 180050 : 180047;
                            TipsMgr.Ins.OpenNoticeConfirmWindow(txtid, () =>
                            {
                                SellOrDelete(bagitem, sellOrDelete, deleteCount);
                            });
                        }
                        else
                        {
                            // Lower-quality equipment without a character value is sold or deleted
                            // at once.
                            SellOrDelete(bagitem, sellOrDelete, deleteCount);
                        }
                    }
                    else
                    {
                        // isEquipItem was true but the item is not an EquipItem instance, so no
                        // character or quality check is possible and the action runs directly.
                        SellOrDelete(bagitem, sellOrDelete, deleteCount);
                    }

                    // Stops equipment from also reaching the non-equipment delete logic below.
                    return;
                }

                // For non-equipment items only the delete value sends a request. Quality 4 or
                // higher first asks for confirmation with the delete pop tips ID.
                if (sellOrDelete == 2) //删除
                {
                    if (bagitem.ItemQuality >= 4)
                    {
                        TipsMgr.Ins.OpenNoticeConfirmWindow(180047, () =>
                        {
                            BrinoVex.HotSingleton<ProxyMgr>.Ins.bagProxy.ReqDeleteItem(bagitem.Index, deleteCount);
                        });
                    }
                    else
                    {
                        BrinoVex.HotSingleton<ProxyMgr>.Ins.bagProxy.ReqDeleteItem(bagitem.Index, deleteCount);
                    }
            }
            
        }
        #endregion
    }
}
