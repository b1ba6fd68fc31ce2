/*
 * Tracks which beginner guide groups and steps are finished. Init seeds every group and step from
 * ConfigGuideMgr as unfinished. SetGuide then applies the server's finished list, marks every step
 * of a finished group as finished, and lets GuideManager switch guidance on or off and check for a
 * new guide window. m_guideList maps group ids, m_guideStepList maps step ids, and m_finishedList
 * keeps finished group ids in arrival order without duplicates.
 */
using System.Collections.Generic;
using BrinoVex;
using Zero;
using ProtoVO;
using System;
using UnityEngine;

namespace ILGame
{
    class GuideModel : HotSingleton<GuideModel>
    {
        public int guideEventID_Customize_1000 = 0;
        public int guideEventID_Customize_1001 = 0;

        private List<int> m_finishedList = new List<int>();
        private Dictionary<int, bool> m_guideList = new Dictionary<int, bool>();
        private Dictionary<int, bool> m_guideStepList = new Dictionary<int, bool>();

        protected override void Init()
        {
            m_guideList.Clear();
            m_guideStepList.Clear();
            initGuideList();
        }
        public void SetGuide(AckGuideStepList ackGuide)
        {
            // Only m_finishedList is cleared, so groups set to true in m_guideList by an earlier
            // call stay true.
            m_finishedList.Clear();
            Log.Zero2("服务器下发新手引导数据@@@@@@@@@@@@@@@@@@@@@" + ackGuide.GuideList.Count.ToString());

            for (int i = 0; i < ackGuide.GuideList.Count; i++)
            {
                var id = ackGuide.GuideList[i];
                SetFinishedGuide(id);
            }
            // Must run after the loop so that steps of the groups just marked finished are set to
            // true as well. Steps are never reset to false here.
            updateGuideStepList();
            GuideManager.Ins.SwitchGuide(ackGuide.IsOpenGuide);
            GuideManager.Ins.CheckOpenNewGuideWindow();
        }

        public void SetFinishedGuideStep(int id)
        {
            m_guideStepList[id] = true;
        }

        public void GoBackGuideStep(int id)
        {
            m_guideStepList.Remove(id);
        }

        public void SetFinishedGuide(int id)
        {
            if(!m_finishedList.Contains(id))
            {
                m_finishedList.Add(id);
            }
            m_guideList[id] = true;
        }

        public List<int> GetFinishedList()
        {
            return m_finishedList;
        }

        public Dictionary<int, bool> GetGuideStateList()
        {
            return m_guideList;
        }

        public bool GetGuideStepState(int id)
        {
            // Unknown step ids report false, and so do unknown group ids in GetGuideState.
            if(!m_guideStepList.ContainsKey(id))
            {
                return false;
            }
            return m_guideStepList[id];
        }

        public bool GetGuideState(int guideGroup)
        {
            if (!m_guideList.ContainsKey(guideGroup))
            {
                return false;
            }
            return m_guideList[guideGroup];
        }

        public bool FinishedMaxGuide()
        {
            // True only when every known group is true, and also true when m_guideList is empty.
            foreach(var item in m_guideList)
            {
                if(!item.Value)
                {
                    return false;
                }
            }
            return true;
        }
        
        private void initGuideList()
        {
            List<ConfigGuideVO> configGuideVOList = HotSingleton<ConfigGuideMgr>.Ins.GetConfigGuides();
            for(int i = 0; i < configGuideVOList.Count; i++)
            {
                int id = configGuideVOList[i].id;
                int guideId = configGuideVOList[i].guideId;
                // Several steps can share one guideId. The check seeds each group once, while
                // every step id gets its own false entry.
                if(!m_guideList.ContainsKey(guideId))
                {
                    m_guideList[guideId] = false;
                }
                m_guideStepList[id] = false;
            }
        }

        private void updateGuideStepList()
        {
            List<ConfigGuideVO> configGuideVOList = HotSingleton<ConfigGuideMgr>.Ins.GetConfigGuides();
            for (int i = 0; i < configGuideVOList.Count; i++)
            {
                int id = configGuideVOList[i].id;
                int guideId = configGuideVOList[i].guideId;
                if (m_guideList.ContainsKey(guideId) && m_guideList[guideId])
                {
                    m_guideStepList[id] = true;
                }
            }
        }

        public override void Destroy()
        {
            // Re-runs Init to reset group and step states to unfinished. m_finishedList and the
            // two guideEventID_Customize fields keep their values.
            Init();
            GuideManager.ResetIns();
        }
    }

}
