/*
 * Keeps the client's mailbox: a master list of MailData plus four filtered views rebuilt from it
 * after each change. Server replies for page loads, status updates and deletions each merge into
 * the master list by mail id, then call FilterMailData and fire EMAIL_LIST_UPDATE, so listeners
 * see views that match the list. Front, Current and Next move a shared CurReadIndex through the
 * master list and clamp it into range. Init must run before any update, because the filter adds to
 * the four lists it creates.
 */
using System;
using System.Collections.Generic;
using ProtoVO;
using BrinoVex;

namespace ILGame
{
    class MailModel : HotSingleton<MailModel>
    {
        /// <summary>
        /// Master list in arrival order; mails with new ids are appended at the end and updated
        /// ones keep their position.
        /// </summary>
        private List<MailData> mMailDic = new List<MailData>();
        public List<MailData> MailDic { get { return mMailDic; } }

        /// <summary>
        /// The four views are cleared and refilled by FilterMailData; a mail appears in at most one
        /// of them.
        /// </summary>
        public List<MailData> MailUnReadList { get; set; }

        public List<MailData> MailReadList { get; set; }

        public List<MailData> MailUnGetList { get; set; }

        public List<MailData> MailOwnList { get; set; }
        /// <summary>
        /// Shared cursor for Front, Current and Next; it indexes mMailDic, not any of the filtered
        /// views.
        /// </summary>
        public int CurReadIndex { get; set; }

        public int TotalPage { get; set; }

        public int CurPage { get; set; }

        public override void Destroy()
        {
            mMailDic?.Clear();
            MailUnReadList?.Clear();
            MailReadList?.Clear();
            MailUnGetList?.Clear();
            MailOwnList?.Clear();
            CurPage = 0;
        }

        protected override void Init()
        {
            CurPage = 0;
            MailUnReadList = new List<MailData>();
            MailReadList = new List<MailData>();
            MailUnGetList = new List<MailData>();
            MailOwnList = new List<MailData>();
            CurReadIndex = 0;
        }

        public MailData Front()
        {
            // With no mails the cursor is reset to 0 and null is returned, as in Current and Next.
            if (mMailDic.Count == 0)
            {
                CurReadIndex = 0;
                return null;
            } 

            // Stepping back stops at the first mail, e.g. index 0 goes to -1 and is raised back to
            // 0.
            CurReadIndex--;
            if (CurReadIndex < 0)
            {
                CurReadIndex = 0;
            }

            return mMailDic[CurReadIndex];
        }

        public MailData Current()
        {
            if (mMailDic.Count == 0)
            {
                CurReadIndex = 0;
                return null;
            }

            // The index is clamped to the last mail here, since mails may have been deleted
            // after it was set.
            if (CurReadIndex >= mMailDic.Count)
            {
                CurReadIndex = mMailDic.Count - 1;
            }
            return mMailDic[CurReadIndex];
        }

        public MailData Next()
        {
            if (mMailDic.Count == 0)
            {
                CurReadIndex = 0;
                return null;
            } 
            // Stepping forward stops at the last mail, e.g. with 3 mails index 2 goes to 3 and is
            // cut back to 2.
            CurReadIndex++;
            if (CurReadIndex >= mMailDic.Count)
            {
                CurReadIndex = mMailDic.Count - 1;
            }

            return mMailDic[CurReadIndex];
        }

        /// <summary>
        /// 更新邮件
        /// </summary>
        /// <param name="ackMail"></param>
        public void UpdateMail(AckMail ackMail)
        {
            // Paging values are stored exactly as the server sends them.
            TotalPage = ackMail.TotalPage;
            CurPage = ackMail.CurPage;
            Zero.Log.Zero2("@@邮件CurPage={0}，TotalPage={1}", CurPage, TotalPage);
            for (var i = 0; i < ackMail.Mails.Count; i++)
            {
                var serverMailData = ackMail.Mails[i];
                var clientMailData = getMailData(serverMailData.Id);
                // Mails not in this page stay in the list, so pages accumulate instead of
                // replacing each other.
                if (clientMailData == null)
                {
                    var data = new MailData(serverMailData);
                    mMailDic.Add(data);
                }
                else
                {
                    clientMailData.Update(serverMailData);
                }
            }

            FilterMailData();
            EventID.EMAIL_LIST_UPDATE.gameEventNotifyAll();
        }

        /// <summary>
        /// 置为已读
        /// </summary>
        /// <param name="pbListData"></param>
        public void UpdateMail(Google.Protobuf.Collections.RepeatedField<PBMailInfo> pbListData)
        {
            // Only mails already known are updated; ids the client has not seen are ignored here.
            for (var i = 0; i < pbListData.Count; i++)
            {
                var serverMailData = pbListData[i];
                var clientMailData = getMailData(serverMailData.Id);
                if (clientMailData != null)
                {
                    clientMailData.Update(serverMailData);
                }
            }
            FilterMailData();
            EventID.EMAIL_LIST_UPDATE.gameEventNotifyAll();
        }

        /// <summary>
        /// Routing: UNREAD goes to the unread view whatever its attachments; READ and UNGOT go to
        /// the read and unclaimed views only when the mail has attachments and to the owned view
        /// otherwise; HASTAKEN always goes to owned. A status outside these four puts the mail in
        /// no view.
        /// </summary>
        private void FilterMailData()
        {
            MailUnReadList?.Clear();
            MailReadList?.Clear();
            MailUnGetList?.Clear();
            MailOwnList?.Clear();

            // Each view keeps the master list's order.
            for (var i = 0; i < mMailDic.Count; i++)
            {
                var mail = mMailDic[i];
                switch (mail.Status)
                {
                    case (int) MailStatus.UNREAD:
                        MailUnReadList.Add(mail);
                        break;
                    case (int) MailStatus.READ:
                    {
                        if (!mail.HaveAttach)
                        {
                            MailOwnList.Add(mail);
                        }
                        else
                        {
                            MailReadList.Add(mail);
                        }
                    }
                        break;
                    case (int) MailStatus.UNGOT:
                    {
                        if (!mail.HaveAttach)
                        {
                            MailOwnList.Add(mail);
                        }
                        else
                        {
                            MailUnGetList.Add(mail);
                        }
                    }
                        break;
                    case (int) MailStatus.HASTAKEN:
                        MailOwnList.Add(mail);
                        break;
                }
            }
        }

        public void UpdateMailDel(AckMailDel pbData)
        {
            for (var i = 0; i < pbData.DelList.Count; i++)
            {
                var clientMailData = getMailData(pbData.DelList[i]);
                if (clientMailData != null)
                {
                    // Removal is by reference, so only the object that getMailData found is
                    // removed; ids with no local mail are ignored.
                    mMailDic.Remove(clientMailData);
                }
            }

            FilterMailData();
            EventID.EMAIL_LIST_UPDATE.gameEventNotifyAll();
        }

        public MailData getMailData(int id)
        {
            for (var i = 0; i < mMailDic.Count; i++)
            {
                // Linear search that returns the first mail with a matching id, or null.
                if (id == mMailDic[i].Id)
                {
                    return mMailDic[i];
                }
            }

            return null;
        }

        public void Tips()
        {
            // Mails with attachments left to handle take precedence; once that tip is shown the
            // method returns, so at most one tip appears per call.
            if (MailReadList.Count > 0 || MailUnGetList.Count > 0 )
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70108);
                return;
            } 
        
            if (MailUnReadList.Count > 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70109);
            }
        }
    }
}
