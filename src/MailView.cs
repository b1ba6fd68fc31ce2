/*
 * Drives the mail tab inside UI_ChatSystemWindow. It has a virtual list of mails taken from
 * MailModel.MailDic, a detail page switched in by m_ctrl_mail (Close resets it to 0, opening a
 * mail sets it to 1), and an attachment list for the mail being read. Pages are pulled in by
 * ReqMail on Show and at every scroll end, and EMAIL_LIST_UPDATE re-reads MailDic and resets the
 * list count. MailModel holds the reading cursor, CurReadIndex, shared by list clicks, the
 * prev/next buttons and the attachment renderer. All five bottom buttons go through OnClickBtn,
 * which tells them apart by component name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using UnityEngine;
using BrinoVex;
using ILGame;
using GameStone;
using UI_Chat;
using UI_Public;

/// <summary>
/// 合入邮箱界面
/// </summary>
public class MailView : UIViewBase
{
    /// <summary>
    /// Points at MailModel.MailDic as of the last refreshView. RenderListItem indexes it, so
    /// numItems must be set from this same list.
    /// </summary>
    List<MailData> mailList = null;

    UI_ChatSystemWindow mParent = null;
    UIBaseViewMode mBaseViewModel = null;
    /// <summary>
    /// Holds whichever item was last rendered at the final index. In a virtual list that object is
    /// reused for other rows as they scroll.
    /// </summary>
    UI_ComMailItem lastMailItem;
    #region init
    public MailView(UI_ChatSystemWindow parent, UIBaseViewMode baseViewModel)
    {
        mParent = parent;
        mBaseViewModel = baseViewModel;

        mParent.m_list_mail.itemRenderer = RenderListItem;
        // In a virtual list only visible rows exist and items are recycled, so RenderListItem must
        // reset every field it uses, as it does for m_ctrl_open.
        mParent.m_list_mail.SetVirtual();

        mParent.m_list_mail.scrollPane.onScrollEnd.Add(onScrollEnd);

        mParent.m_list_reward.itemRenderer = RenderListAttachItem;

        //关闭
        mParent.m_btn_arrow_mail.onClick.Add(Hide);
        mParent.m_btn_arrow_mail1.onClick.Add(Hide);


        //底部按钮回调
        mParent.m_btn_mail_get.onClick.Add(OnClickBtn);
        // OnClickBtn matches on item.name, so renaming these components in the UI package would
        // stop their actions.
        mParent.m_btn_mail_del.onClick.Add(OnClickBtn);
        mParent.m_btn_next_mail.onClick.Add(OnClickBtn);
        mParent.m_btn_del_mail.onClick.Add(OnClickBtn);
        mParent.m_btn_front_mail.onClick.Add(OnClickBtn);

        mParent.m_list_mail.onClickItem.Add(OnClickItem);
    }
    #endregion
    public override void Init(GComponent ui)
    {

    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.EMAIL_LIST_UPDATE, refreshView);
    }
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.EMAIL_LIST_UPDATE, refreshView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        ReqMail();
        refreshView();
    }

    private void ReqMail()
    {
        // Next page is clamped to TotalPage. For example, CurPage 2 with TotalPage 3 requests 3,
        // while CurPage 3 gives 4, which clamps back to 3, so scrolling at the end re-requests the
        // last page.
        var realNextPage = HotSingleton<MailModel>.Ins.CurPage + 1;
        realNextPage = realNextPage > HotSingleton<MailModel>.Ins.TotalPage ? HotSingleton<MailModel>.Ins.TotalPage : realNextPage;
        HotSingleton<ProxyMgr>.Ins.mailProxy.ReqMail(realNextPage);
    }

    // 刷新邮件列表
    private void refreshView()
    {
        mailList = HotSingleton<MailModel>.Ins.MailDic;

        // Setting numItems makes FairyGUI call RenderListItem for the visible rows.
        mParent.m_list_mail.numItems = mailList.Count;
    }

    public override void Close()
    {
        // Closing always returns the tab to the list page (index 0).
        mParent.m_ctrl_mail.selectedIndex = 0;
    }

    void RenderListAttachItem(int index, GObject itemObj)
    {
        var item = itemObj as UI_ItemPublicFrame;
        // Attachments come from MailModel.Current(), not from the clicked row. ReadMail sets the
        // count from the mail it shows.
        var mail = HotSingleton<MailModel>.Ins.Current();
        var attach = mail.Attachs[index];
        // Status 3 grays every attachment of the mail.
        item.m_isGrayed.selectedIndex = mail.Status == 3 ? 1 : 0;
        // ModelId goes in the first argument of Creation for items and in the second for pets. The
        // other slot is 0.
        if (!attach.IsPet)
        {
            CommonConfigItemData itemdata = new CommonConfigItemData();
            itemdata.Creation(attach.ModelId, 0, attach.Count, 0, attach.Bind);
            mBaseViewModel.setItemData(item, itemdata, null);
        }
        else
        {
            CommonConfigItemData itemdata = new CommonConfigItemData();
            itemdata.Creation(0, attach.ModelId, attach.Count, 0, attach.Bind);
            mBaseViewModel.setItemData(item, itemdata, null);
        }
    }

    void RenderListItem(int index, GObject itemObj)
    {
        var item = itemObj as UI_ComMailItem;

        var mailData = mailList[index];

        item.m_ctrl_open.selectedIndex = 0;
        item.m_txt_from.text = mailData.Sender;
        item.m_txt_name.text = mailData.Title;
        item.m_txt_update.text = Utils.TimeFormat((int)(mailData.ExpireTimeMillis / 1000), Utils.TimeFormatFlags.All);
        item.m_txt_time.text = Utils.StampToDateTime(mailData.UpdateTime).ToShortDateString();
        item.data = mailData;

        // Statuses above 3 map to icon state 0. For example, Status 5 shows as 0, while Status 2
        // shows as 2.
        item.m_ctrl_open.selectedIndex = mailData.Status <= 3 ? mailData.Status : 0;

        //这里判断切换到邮件状态
        if (mailData.Status != 0
            && index == HotSingleton<MailModel>.Ins.CurReadIndex
            && mParent.m_ctrl_mail.selectedIndex == 1)
        {
            // When the redrawn row is the one being read, the detail page is open and the status
            // isn't 0, the detail is re-read. A list refresh therefore also refreshes the detail
            // and sends another read request.
            ReadMail(mailData);
        }
        if (index == mailList.Count - 1) lastMailItem = item;
    }

    void OnClickItem(EventContext context)
    {
        var item = context.data as UI_ComMailItem;
        var data = item.data as MailData;

        // 点击邮件切换tab页
        var index = mParent.m_list_mail.selectedIndex;
        // This sets the shared cursor that the renderer compares rows against and that the
        // prev/next buttons mirror back into selectedIndex.
        HotSingleton<MailModel>.Ins.CurReadIndex = index;
        // 切到二级页面
        if (mParent.m_ctrl_mail.selectedIndex == 0 && !HotSingleton<SettingModel>.Ins.IsExtendWindow())
        {
            // The slide-in transition plays only when coming from the list page on a non-extended
            // window. An extended window just switches the controller.
            mParent.GetTransition("showMail").Play();
        }

        mParent.m_ctrl_mail.selectedIndex = 1;

        ReadMail(data);
    }

    /// <summary>
    /// 读取邮件内容
    /// </summary>
    /// <param name="mail"></param>
    void ReadMail(MailData mail)
    {
        if (mail == null)
            return;

        mParent.m_txt_from.text = mail.Sender;
        mParent.m_txt_name.text = mail.Title;

        // The mail body passes through StrFilter before display, and its links are routed to
        // OnLinkClicked.
        mParent.m_txt_mail_content.title = HotSingleton<ConfigColorMgr>.Ins.StrFilter(mail.Content);
        mParent.m_txt_mail_content.onClickLink.Add( OnLinkClicked);
        // 是否需要显示按钮
        if (mail.Status == 2)
        {
            // The action buttons show for status 2, or for status 0 with attachments. Every other
            // case hides them.
            mParent.m_ctrl_mail_state.selectedIndex = 1;
        }
        else if (mail.Status == 0 && mail.HaveAttach == true)
        {
            mParent.m_ctrl_mail_state.selectedIndex = 1;
        }
        else
        {
            mParent.m_ctrl_mail_state.selectedIndex = 0;
        }

        // 切换图标
        var item = (mParent.m_list_mail.touchItem as UI_ComMailItem);
        if(item != null)
        {
            // Status 0 becomes open icon 1 on the touched row, and other statuses are shown as-is.
            item.m_ctrl_open.selectedIndex = mail.Status == 0 ? 1 : mail.Status;
        }

        
        // A read request goes out every time a mail is displayed, including on prev/next and on
        // redraws.
        HotSingleton<ProxyMgr>.Ins.mailProxy.ReqMailRead(mail);

        if (mail.HaveAttach)
        {
            // When HaveAttach is false the reward list is emptied, so attachments from a previous
            // mail don't stay visible.
            mParent.m_list_reward.numItems = mail.Attachs.Count;
        }
        else
        {
            mParent.m_list_reward.numItems = 0;
        }
    }
    private void OnLinkClicked(EventContext context)
    {
        // 获取点击的超链接
        string linkText = (string)context.data;

        // 调试输出
        Zero.Log.Zero1("点击的链接: " + linkText);
        
        if (linkText.StartsWith("event:"))
        {
            // The six-character "event:" prefix is stripped. For example, "event:shop" passes
            // "shop".
            HandleGameEvent(linkText.Substring(6));
        }
        else if (linkText.StartsWith("http") || linkText.StartsWith("https"))
        {
            // The "http" test already matches "https". Links matching neither prefix are ignored.
            HotSingleton<SDKManager>.Ins.OpenURL(linkText);
        }
    }
    
    private void HandleGameEvent(string eventName)
    {
        // 处理游戏内事件
        if(PathUtils.IsEditor) Debug.Log("触发游戏事件: " + eventName);
        
    }
    /// <summary>
    /// 返回按钮点击
    /// </summary>
    void Hide()
    {
        // An extended window closes at once. Otherwise the hide transition plays and Close runs
        // when it finishes.
        if (HotSingleton<SettingModel>.Ins.IsExtendWindow())
        {
            this.Close();
        }
        else
        {
            mParent.GetTransition("hideMail").Play(this.Close);
        }
    }

    void OnClickBtn(EventContext context)
    {
        GComponent item = context.sender as GComponent;
        // 领取邮件
        if (item.name == "btn_mail_get")
        {
            // Linq Union merges both lists and drops duplicates by default equality, so a mail in
            // both is sent once.
            var attachMails = HotSingleton<MailModel>.Ins.MailDic.Union(HotSingleton<MailModel>.Ins.MailOwnList).ToList();

            HotSingleton<ProxyMgr>.Ins.mailProxy.ReqMailAttach(attachMails);
        }
        // 删除所有
        else if (item.name == "btn_mail_del")
        {
            HotSingleton<ProxyMgr>.Ins.mailProxy.ReqMailDel(HotSingleton<MailModel>.Ins.MailOwnList);
            // After requesting deletion of all of MailOwnList, it leaves the detail page.
            Hide();
        }
        // 下一封邮件
        else if (item.name == "btn_next_mail")
        {
            var mData = HotSingleton<MailModel>.Ins.Next();
            // Next moves MailModel's cursor, and the list selection is then synced to it before
            // the mail is shown.
            mParent.m_list_mail.selectedIndex = HotSingleton<MailModel>.Ins.CurReadIndex;
            ReadMail(mData);
        }
        // 删除当前邮件或者领取当个邮件
        else if (item.name == "btn_del_mail")
        {
            //当前邮件有附件
            var mData = HotSingleton<MailModel>.Ins.Current();
            // A status 2 mail claims its own attachments. Status 0 shows MailModel's tip. Any
            // other status deletes the mail and leaves the detail page.
            if (mData.Status == 2)
            {
                var attachMails = new List<MailData>();
                attachMails.Add(mData);
                HotSingleton<ProxyMgr>.Ins.mailProxy.ReqMailAttach(attachMails, false);
            }
            else if (mData.Status == 2 || mData.Status == 0)//领取了附件/还没领取
            {
                HotSingleton<MailModel>.Ins.Tips();
            }
            //删除邮件
            else if (mData != null)
            {
                var attachMails = new List<MailData>();
                attachMails.Add(mData);
                //个人操作
                HotSingleton<ProxyMgr>.Ins.mailProxy.ReqMailDel(attachMails, false);

                Hide();
            }
        }

        // 上一封邮件
        else if (item.name == "btn_front_mail")
        {
            // 获取前一封邮件
            var data = HotSingleton<MailModel>.Ins.Front();
            // Mirrors the next-mail path with MailModel.Front.
            mParent.m_list_mail.selectedIndex = HotSingleton<MailModel>.Ins.CurReadIndex;
            ReadMail(data);
        }
    }

    private void onScrollEnd(EventContext context)
    {
        // Every scroll end sends a page request, which ReqMail clamps to TotalPage.
        ReqMail();
    }
}
