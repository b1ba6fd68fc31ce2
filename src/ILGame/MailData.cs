/*
 * Wraps mail records for the client. MailData is built either from a server PBMailInfo, whose id
 * is fixed at construction while Update overwrites every other field on later syncs, or from a
 * local ConfigMailVO whose sender, title and text are looked up by language id. MailAttach copies
 * one server attachment's model id, count, bind value and pet flag. HaveAttach and Attachs expose
 * the list built from those attachments, which MailModel uses to sort mails into its views.
 */
using System;
using System.Collections.Generic;
using ProtoVO;
using BrinoVex;

namespace ILGame
{
    public class MailAttach
    {
        public MailAttach(PBMailAttach data)
        {
            ModelId = data.ModelId;
            Count = data.Num;
            Bind = data.Bind;
            IsPet = data.Pet;
        }

        public int ModelId { get; set; }

        public int Count { get; set; }

        public int Bind { get; set; }

        public long TimeLimit { get; set; }

        public long CanUseTime { get; set; }

        public bool IsPet { get; set; }
    }

    public class MailData
    {
        private List<MailAttach> mAttachs;

        public MailData(PBMailInfo data)
        {
            // Id is set only in the constructors and Update never changes it, which is what lets
            // MailModel match later server records to this object by id.
            Id = data.Id;
            Update(data);
        }

        /// <summary>
        /// This builds a mail from local config. UpdateTime is the current Unix time in milliseconds
        /// and ExpireTimeMillis the config lifetime in milliseconds, as the server sends them.
        /// </summary>
        public MailData(ConfigMailVO mailVO)
        {
            Id = mailVO.id;
            Sender = FGUIUtils.GetStringByLangID(mailVO.sendername, true);
            Title = FGUIUtils.GetStringByLangID(mailVO.title, true);
            Content = FGUIUtils.GetStringByLangID(mailVO.text, true);
            Status = 0;
            UpdateTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            // The multiplication is done in long, so a lifetime of e.g. 86400 becomes 86,400,000
            // without int overflow.
            ExpireTimeMillis = mailVO.time * 1000L;
        }

        public int Id { get; set; }

        public int Type { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public int Status { get; set; }

        public long UpdateTime { get; set; }

        public long ExpireTimeMillis { get; set; }

        public string Sender { get; set; }

        public bool HaveAttach
        {
            // False while the list was never created, which is the case for config-built mails and
            // for server mails that arrived without attachments.
            get { return mAttachs != null && mAttachs.Count > 0; }
        }

        public List<MailAttach> Attachs { get { return mAttachs; } }

        public void Update(PBMailInfo data)
        {
            Sender = data.Sender;
            Title = data.Title;
            Content = data.Content;
            Status = data.Status;
            UpdateTime = data.UpdateTime;
            ExpireTimeMillis = data.ExpireTimeMillis;
            // An incoming attachment list that is null or empty leaves mAttachs untouched.
            if (data.MailAttachs != null && data.MailAttachs.Count > 0)
            {
                // The list is created on the first non-empty sync and reused afterwards, cleared
                // before each refill.
                if (mAttachs == null)
                {
                    mAttachs = new List<MailAttach>();
                }
                else
                {
                    mAttachs.Clear();
                }

                foreach (var value in data.MailAttachs)
                {
                    // Null entries are skipped, so Attachs can hold fewer items than the server
                    // list.
                    if (value == null) continue;
                    var attach = new MailAttach(value);
                    mAttachs.Add(attach);
                }
            }
        }
    }
}
