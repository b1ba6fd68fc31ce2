/*
 * Defines data shapes for audit responses and community-page arguments, plus a singleton audio
 * manager whose working logic maps the player's current multilingual setting to locale codes. Init
 * hands off to InitAudio. UpdateLanguage reads the language type from MultilingualMgr and stores
 * the matching code in two instance fields, which stay at the simplified-Chinese default until it
 * runs.
 */
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;
using System;

namespace ILGame
{
    /// <summary>
    /// Carries one audit response: user and business ids, a sign string, an integer result, a hit
    /// flag, a label, recognized text, a request id, and the per-segment hits in ScanDetail.
    /// </summary>
    public class AuditResult
    {
        public long user_id { get; set; }
        public long biz_id { get; set; }
        public string sign { get; set; }
        public int audit_res { get; set; }
        public string DataId { get; set; }
        public bool HitFlag { get; set; }
        public string Label { get; set; }
        public string AsrText { get; set; }
        public string RequestId { get; set; }
        public List<Detail> ScanDetail { get; set; }

        /// <summary>
        /// One hit within an audited clip, with its label, rate kept as a string, the keywords
        /// found, and integer start and end times.
        /// </summary>
        public class Detail
        {
            public string Label { get; set; }
            public string Rate { get; set; }
            public List<string> KeyWord { get; set; }
            public int StartTime { get; set; }
            public int EndTime { get; set; }
        }
    }

    public class HotAudioSdkMgr : HotSingleton<HotAudioSdkMgr>
    {
        /// <summary>
        /// Starts at the same code that UpdateLanguage falls back to, so an uninitialised manager
        /// and the None setting give the same value.
        /// </summary>
        string m_speechLanguage = "cmn-Hans-CN";
        string m_translateLanguage = "cmn-Hans-CN";

        protected override void Init()
        {
            InitAudio();
        }

        public void InitAudio()
        {
        }

        /// <summary>
        /// Casts the integer from getNowSetLangType to MultilingualType and picks one code for both
        /// speech and translation. For example, English yields "en-US" for both fields, while None
        /// or any value without a case keeps "cmn-Hans-CN".
        /// </summary>
        public void UpdateLanguage()
        {
            MultilingualType langType = (MultilingualType)HotSingleton<MultilingualMgr>.Ins.getNowSetLangType();
            string speechLanguage = "cmn-Hans-CN";
            string translateLanguage = "cmn-Hans-CN";
            switch (langType)
            {
                case MultilingualType.Traditional:
                    speechLanguage = "cmn-Hant-TW";
                    translateLanguage = "cmn-Hant-TW";
                    break;
                case MultilingualType.English:
                    speechLanguage = "en-US";
                    translateLanguage = "en-US";
                    break;
                case MultilingualType.Japanese:
                    speechLanguage = "ja-JP";
                    translateLanguage = "ja-JP";
                    break;
                case MultilingualType.Korean:
                    speechLanguage = "ko-KR";
                    translateLanguage = "ko-KR";
                    break;
                case MultilingualType.None:
                    break;
            }
            // Both fields are overwritten on every call, so a previously chosen language never
            // survives a switch back to the default.
            m_speechLanguage = speechLanguage;
            m_translateLanguage = translateLanguage;
        }

        public void StartRecord(string name, Action<int, string, string, string> completeCallback = null)
        {
        }

        public void StopRecord()
        {
        }

        public void Play(string filePath, Action<int, string> completeCallback = null)
        {
        }

        public void ConvertToText(string filePath, Action<int, string, string, string> completeCallback, string speechLanguage = "")
        {
        }

        public void Upload(string filePath, Action<int, string, string> completeCallback)
        {
        }

        public void GetAudioResultText(string filePath, string fileId, Action<int, string, string, string> completeCallback)
        {
        }

        public void Download(string url, string filePath, Action<int, string, string, string> completeCallback)
        {
        }

        public int GetVoiceFileDuration(string filePath)
        {
            return 0;
        }

        public void Uninit()
        {
        }

        public override void Destroy()
        {
        }
    }
    /// <summary>
    /// Every field is a string, so web_type carries its 0 or 1 choice as text.
    /// </summary>
    public class CommunityArgs
    {
        public string serverid;
        public string roleid;
        public string sdk_game;
        public string sdk_company;
        public string web_type;  //0或者不填会跳转到sdk内置的web视图 1：跳转到sdk内置的浏览器
    }
}
