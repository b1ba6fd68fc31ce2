/*
 * Queues and plays sprite guide hints. Game events enter through HandleSpriteGuideEvent, which
 * loads the configs for the event type and passes them to a handler. Each handler tests the config
 * conditions against player, pet, task and battle state, then enqueues a request into a priority
 * queue, either at once, after a one-shot timer, or through a tick counter. A repeating timer
 * started in Init calls CheckAndPlay on each tick. While SpineGuideWindow is open and State is 0,
 * CheckAndPlay re-checks task and time guides and plays the top request, on the first run or once
 * guideElf_interval has passed. Server trigger counts from UpdateSpriteGuideInfo cap how often a
 * guide with a positive number plays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using Object = System.Object;
using ProtoVO;
using Spine.Unity;
using Zero;

namespace ILGame
{
    /// <summary>
    /// Init must run before events are handled, because it creates keysList, starts the timer and
    /// installs the global event callback.
    /// </summary>
    public class SpriteGuideModel : HotSingleton<SpriteGuideModel>
    {
        /// <summary>
        /// Server time of the last play attempt; CheckAndPlay waits until guideElf_interval has
        /// passed since it.
        /// </summary>
        private int updateTime = 0;
        private FixedTimer timer;
        private int count = 0;

        /// <summary>
        /// Lets the first CheckAndPlay run skip the interval wait.
        /// </summary>
        private bool firstTime = true;

        private List<int> keysList;//每一项启动对应的计数器，会按指定间隔的执行委托
        /// <summary>
        /// Only HandleBattleEvent adds counters here, under key 10. The tick walks keysList, not
        /// this dictionary.
        /// </summary>
        private Dictionary<int, SpriteGuideCounter> countList = new Dictionary<int, SpriteGuideCounter>();
        /// <summary>
        /// Decremented on each dequeue in CheckAndPlay. PlayOnClick plays the easter egg only when
        /// this is at most 0.
        /// </summary>
        public int CountClickedSpirteGuide { get; set; } = 0;
        
        /// <summary>
        /// Pending requests; CheckAndPlay takes out one per play attempt.
        /// </summary>
        private SpriteGuidePriorityQueue _priorityQueue = new SpriteGuidePriorityQueue();

        /// <summary>
        /// Stays false until the first server info arrives, and until then HasSpriteGuide rejects
        /// every event.
        /// </summary>
        public bool IsServerInit { get; set; } = false;

        private Dictionary<int, SpriteGuideInfo> spriteGuideInfoList = new Dictionary<int, SpriteGuideInfo>();
        

        /// <summary>
        /// 精灵引导播放状态
        /// </summary>
        public SpriteGuideState State { get; set; } = 0;


        protected override void Init()
        {
            State = 0;
            updateTime = ZeroTimerManager.Ins.ServerTime;
            // The tick walks this copy instead of countList, so a callback can remove its counter
            // from countList during the walk without breaking the loop.
            keysList = countList.Keys.ToList();
            // Each tick first tries to play a guide, then advances every counter. Example:
            // MaxCount 3 fires the callback on the third tick after registration and resets Count
            // to 0.
            timer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1, timer =>
            {
                //引导的检查
                CheckAndPlay();
                //计数器(间隔)的执行
                for (int i = 0; i < keysList.Count; i++)
                {
                    int key = keysList[i];
                    // A key that was removed from countList but left in keysList, as the
                    // BattleTurnNoOpt callback does, is skipped here.
                    SpriteGuideCounter counter = countList.ContainsKey(key) ? countList[key]: null;
                    if (counter != null)
                    {
                        counter.Count++;
                        if (counter.Count >= counter.MaxCount)
                        {
                            counter.Count = 0;
                            if (counter.callback != null)
                            {
                                counter.callback();
                            }
                        }
                    }
                }
                
            },null);
            // Installs the three-argument overload as the global entry point for guide events.
            SpriteGuideEventCenter.OnSpriteGuideEvent = HandleSpriteGuideEvent;
        }

        public override void Destroy()
        {
            // Stops the timer and clears queued requests and server counts. Counters, IsServerInit
            // and firstTime keep their values.
            if (timer != null)
            {
                timer.Stop();
                timer = null;
            }

            _priorityQueue.Clear();
            State = 0;
            spriteGuideInfoList.Clear();
        }

        private void HandleLevelUp(SpriteGuideEventData data,List<ConfigGuidelinesGenieVO> configList)
        {
            SpriteGuideType type = data.type;
            for (int i = 0; i < configList.Count; i++)
            {
                ConfigGuidelinesGenieVO vo = configList[i];
                if (vo != null)
                {
                    // condition[0][0] and condition[1][0] form an inclusive range. For example,
                    // min 10 and max 20 accept total levels 10 through 20.
                    int minCondition = vo.condition[0][0];
                    int maxCondition = vo.condition[1][0];
                    bool canAddGuide = false;
                    if (type == SpriteGuideType.PlayerLevel)
                    {
                        canAddGuide = ((HotSingleton<PlayerModel>.Ins.PlayerData.TotalLevel >= minCondition) && (HotSingleton<PlayerModel>.Ins.PlayerData.TotalLevel <= maxCondition));
                    }
                    else if (type == SpriteGuideType.PetLevel)
                    {
                        // For pets, only the highest-level pet is tested, and with no pet the
                        // guide is not added.
                        var pet = HotSingleton<PetModel>.Ins.getPetDataByMaxLevel();
                        if (pet != null)
                        {
                            canAddGuide = ((pet.TotalLevel >= minCondition) &&
                                           (pet.TotalLevel <= maxCondition));
                        }
                    }

                    if (canAddGuide)
                    {
                        addRequest(vo);
                    }
                   
                }
            }
        }

        private void HandleCommon(SpriteGuideEventData data,List<ConfigGuidelinesGenieVO> configList)
        {
            SpriteGuideType type = data.type;
            for (int i = 0; i < configList.Count; i++)
            {
                ConfigGuidelinesGenieVO vo = configList[i];
                if (vo != null)
                {
                    bool canAddGuide = false;
                    if (type == SpriteGuideType.InTime)
                    {
                        // Compares the current minute value against an inclusive window taken from
                        // the config.
                        var startTime = vo.condition[0][0];
                        var endTime = vo.condition[1][0];
                        var minute = Utils.GetCurrentTimeForMinute();
                        canAddGuide = (minute >= startTime) && (minute <= endTime);
                    }
                    else if (type == SpriteGuideType.GetRidePet|| type == SpriteGuideType.GuideEnd)//断线重连
                    {
                        // The event's intParam must equal condition[0][0].
                        canAddGuide = (vo.condition[0][0] == data.intParam);
                    }
                    
                    if (canAddGuide)
                    {
                        addRequest(vo);
                    }

                }
                
            }
        }
        
        private void HandleTask(SpriteGuideEventData data,List<ConfigGuidelinesGenieVO> configList)
        {
            SpriteGuideType type = data.type;
            for (int i = 0; i < configList.Count; i++)
            {
                ConfigGuidelinesGenieVO config = configList[i];
                if (config != null)
                {
                    bool canAddGuide = false;
                    int index = 0;
                    // A config passes only when the player holds the task whose id is
                    // condition[0][0]. Index stays 0, so every branch below reads condition[0].
                    for (int j = 0; j < config.condition.Count; j++)
                    {
                        int taskId = config.condition[0][0];
                        bool result = HotSingleton<TaskModel>.Ins.IsHasTaskById(taskId);
                        if (result)
                        {
                            index = 0;
                            canAddGuide = true;
                            break;
                        }
                    }

                    if (canAddGuide)
                    {
                        if (type == SpriteGuideType.MainTask)
                        {
                            // The enqueue is delayed by condition[0][1] through a one-shot timer.
                            // The break then leaves the config loop, so at most one MainTask
                            // config is scheduled per call.
                            ZeroTimerManager.Ins.StartOnceFixTimer((int)config.condition[index][1], timer =>
                            {
                                addRequest(config);
                            });
                            break;
                        }
                        else if (type == SpriteGuideType.TaskAfterNoAction)
                        {
                            // Needs a third value, the scene id. A short entry or a different
                            // scene ends the config loop for this call.
                            if (config.condition[index].Count < 3)
                            {
                                Log.ZeroError("TaskAfterNoAction，类型{0} 缺少参数,< 3",(int)SpriteGuideType.TaskAfterNoAction);
                                break;
                            }

                            int Id = config.condition[index][2];
                            if (Id != HotSingleton<PlayerModel>.Ins.PlayerData.SceneId)
                            {
                                break;
                            }

                            // After the delay, the guide is added only if the player is outside
                            // the config region.
                            ZeroTimerManager.Ins.StartOnceFixTimer((int)config.condition[index][1], timer =>
                            {
                                if (!InRegion(config))
                                {
                                    addRequest(config);
                                }
                            });
                            break;
                        }
                        else if (type == SpriteGuideType.TaskAfterInTarget)
                        {
                            // Added at once when the player is inside the config region.
                            if (InRegion(config)) {
                                addRequest(config);
                            }
                        }
                        else if(type == SpriteGuideType.TaskAfterPlayerAttr)
                        {
                            int attrId = config.condition[index][1];
                            int value = config.condition[index][2];
                            // Added when the player's attribute condition[0][1] is below
                            // condition[0][2].
                            if (HotSingleton<PlayerModel>.Ins.PlayerData.GetAttributes().GetValue(attrId) < value)
                            {
                                addRequest(config);
                            }
                        }
                        else if(type == SpriteGuideType.TaskAfterBattleNoProgress)
                        {
                            if (InRegion(config))
                            {
                                // Besides the region check, the event's intParam must equal
                                // condition[0][1].
                                int attrId = config.condition[0][1];
                                if (data.intParam == attrId)
                                {
                                    addRequest(config);
                                }
                            }
                        }
                        else if (type == SpriteGuideType.TaskAfterAttrDiff)
                        {
                            // Without a battle pet, the whole config loop ends here.
                            var pet = HotSingleton<PetModel>.Ins.getBattlePet();
                            if (pet == null)
                            {
                                break;
                            }

                            int attrId = config.condition[index][1];
                            int value = config.condition[index][2];
                            int playerAttrValue = HotSingleton<PlayerModel>.Ins.PlayerData.GetAttributes().GetValue(attrId);
                            int petValue = pet.GetAttrValue(attrId);
                            // Example: player 120, pet 90 and limit 20 give a gap of 30, so the
                            // guide is added; a gap of exactly 20 is not enough.
                            if(Math.Abs(playerAttrValue - petValue) > value)
                            {
                                addRequest(config);
                            }
                        }
                        else if(type == SpriteGuideType.TaskAfterNoActionAndDarkMole)
                        {
                            // Added when the player is outside the config region but inside the
                            // rectangle of any special encounter on the current map. The
                            // rectangle's x and y serve as its center, and its width and height as
                            // half-extents.
                            if(!InRegion(config))
                            {
                                int mapId = HotSingleton<PlayerModel>.Ins.PlayerData.SceneId;
                                List<ConfigSpecialEncountersVO> configList2 = HotSingleton<ConfigSpecialEncountersMgr>.Ins.getVOList(mapId);
                                if (configList2 != null && configList2.Count > 0)
                                {
                                    for (int j2 = 0; j2 < configList2.Count; j2++)
                                    {
                                        ConfigSpecialEncountersVO vo2 = configList2[j2];
                                        if (InRegion(HotSingleton<PlayerModel>.Ins.PlayerData.Pox, HotSingleton<PlayerModel>.Ins.PlayerData.Poy, vo2.rect_x, vo2.rect_y, vo2.rect_width, vo2.rect_height))
                                        {
                                            addRequest(config);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if(type == SpriteGuideType.TaskAfterEnemyTooBig)
                        {
                            int fighterId = data.intParam;
                            // intParam must name a known special encounter, and intParam1 must be
                            // greater than the player's total level.
                            var vo = HotSingleton<ConfigSpecialEncountersMgr>.Ins.getVO(fighterId);
                            if (vo != null)
                            {
                                int level = data.intParam1;
                                if (level > HotSingleton<PlayerModel>.Ins.PlayerData.TotalLevel)
                                {
                                    addRequest(config);
                                }
                            }
                        }
                        else if (type == SpriteGuideType.TaskAfterBattleNoEquip)
                        {
                            // Added when no equipped item has config id condition[0][1].
                            int equipId = config.condition[0][1];
                            if (!HotSingleton<BagModel>.Ins.IsEquipByConfigId(equipId))
                            {
                                addRequest(config);
                            }
                        }
                        else if(type == SpriteGuideType.Task)
                        {
                            addRequest(config);
                        }
                        else if(type == SpriteGuideType.TaskAfterStayTooLong)
                        {
                            // The position is captured now. After the delay, the guide is added
                            // only if the player is still in the config region, on the same map,
                            // at exactly the same coordinates.
                            int stay_mapId = HotSingleton<PlayerModel>.Ins.PlayerData.SceneId;
                            int stay_pox = HotSingleton<PlayerModel>.Ins.PlayerData.Pox;
                            int stay_poy = HotSingleton<PlayerModel>.Ins.PlayerData.Poy;
                            ZeroTimerManager.Ins.StartOnceFixTimer((int)config.condition[index][1], timer =>
                            {
                                if (InRegion(config))
                                {
                                    int mapId = HotSingleton<PlayerModel>.Ins.PlayerData.SceneId;
                                    int pox = HotSingleton<PlayerModel>.Ins.PlayerData.Pox;
                                    int poy = HotSingleton<PlayerModel>.Ins.PlayerData.Poy;
                                    if (stay_mapId==mapId && stay_pox == pox && stay_poy == poy)
                                    {
                                        addRequest(config);
                                    }
                                }
                            });
                        }
                        else if (type == SpriteGuideType.WearEquip || type == SpriteGuideType.EquipRidePet)
                        {
                            // Needs a second value to compare with intParam; without it the config
                            // is ignored.
                            if (config.condition[0].Count > 1)
                            {
                                int eqiupId = config.condition[0][1];
                                if (data.intParam == eqiupId)
                                {
                                    addRequest(config);
                                }
                            }
                        }

                        else if (type == SpriteGuideType.TaskAfterBaseAttrs)
                        {
                            addRequest(config);
                        }

                        else if (type == SpriteGuideType.TaskAfterInMapId)
                        {
                            // Here the scene id comes from condition[0][1], not from centerPoint.
                            if (HotSingleton<PlayerModel>.Ins.PlayerData.SceneId == config.condition[0][1])
                            {
                                addRequest(config);
                            }
                        }
                        
                    }
                }
               
            }
        }
        
        private void HandleBattleEvent(SpriteGuideEventData data,List<ConfigGuidelinesGenieVO> configList)
        {
            SpriteGuideType type = data.type;
            for (int i = 0; i < configList.Count; i++)
            {
                ConfigGuidelinesGenieVO config = configList[i];
                if (config != null)
                {
                    bool canAddGuide = false;
                    if (type == SpriteGuideType.BattleTurnNoOpt)
                    {
                        // Key 10 is fixed, so only one no-operation counter runs at a time, and a
                        // matching event while it runs is ignored. After MaxCount ticks, the
                        // callback removes the counter and adds the guide only if BattleWindow is
                        // open.
                        if (config.condition[0][0] == data.intParam && data.intParam1 == config.condition[0][1])
                        {
                            SpriteGuideCounter counter = new SpriteGuideCounter();
                            counter.Count = 0;
                            counter.MaxCount = config.condition[0][2];
                            int countKey = 10;//针对每个引导类型命名
                            counter.callback = () =>
                            {
                                countList.Remove(countKey);
                                if (WindowManager.Instance.IsOpenWindow<BattleWindow>())
                                {
                                    addRequest(config);
                                }
                            };
                            if (!countList.ContainsKey(countKey))
                            {
                                countList.Add(countKey, counter);
                                // Removing before adding keeps keysList free of a duplicate when
                                // the key was left over from an earlier removal.
                                keysList.Remove(countKey);
                                keysList.Add(countKey);  
                            }
                        }
                    }
                    else if (type == SpriteGuideType.BattleAttackTimes || 
                        type == SpriteGuideType.BattleTurnStart || type == SpriteGuideType.BattleTurnStartAndCommond)
                    {
                        // These types add the guide at once when both event values match
                        // condition[0].
                        if (config.condition[0][0] == data.intParam && data.intParam1 == config.condition[0][1])
                        {
                            canAddGuide = true;
                        }
                    }

                    if (canAddGuide)
                    {
                        addRequest(config);
                    }
                }
                
            }
        }

        public void HandleSpriteGuideEvent(SpriteGuideType type, int intParam = 0, int intParam1 = 0)
        {
            // This overload checks HasSpriteGuide first; the other two overloads do not.
            if (HasSpriteGuide(type, intParam, intParam1))
            {
                HandleSpriteGuideEvent(type, new SpriteGuideEventData(intParam, intParam1));
            }
        }


        public void HandleSpriteGuideEvent(SpriteGuideType type)
        {
            HandleSpriteGuideEvent(type, new SpriteGuideEventData());
        }
    
        
        public void HandleSpriteGuideEvent(SpriteGuideType type, SpriteGuideEventData data)
        {
            // Returns early for null data or for a type with no configs, and types not listed in
            // the switch do nothing. data.type is set here so the handlers can branch on it.
            if (data == null)
            {
                return;
            }
            List<ConfigGuidelinesGenieVO> configList = HotSingleton<ConfigGuidelinesGenieMgr>.Ins.getAutoSpriteGuideList((int)type);
            if(configList==null || configList.Count <= 0)
            {
                return;
            }
            data.type = type;
            switch (type)
            {
                case SpriteGuideType.InTime:
                case SpriteGuideType.GetRidePet:
                case SpriteGuideType.GuideEnd:
                    HandleCommon(data,configList);
                    break;
                case SpriteGuideType.PlayerLevel:
                case SpriteGuideType.PetLevel:
                    HandleLevelUp(data,configList);
                    break;
                case SpriteGuideType.Task://直接触发
                case SpriteGuideType.MainTask:
                case SpriteGuideType.TaskAfterNoAction://操作
                case SpriteGuideType.TaskAfterInTarget://进入区域
                case SpriteGuideType.TaskAfterNoActionAndDarkMole:
                case SpriteGuideType.TaskAfterPlayerAttr:
                case SpriteGuideType.TaskAfterBattleNoProgress:
                case SpriteGuideType.TaskAfterAttrDiff:
                case SpriteGuideType.WearEquip://装备
                case SpriteGuideType.EquipRidePet:
                case SpriteGuideType.TaskAfterEnemyTooBig:
                case SpriteGuideType.TaskAfterBattleNoEquip:
                case SpriteGuideType.TaskAfterStayTooLong:
                case SpriteGuideType.TaskAfterBaseAttrs:
                case SpriteGuideType.TaskAfterInMapId:
                    HandleTask(data,configList);
                    break;
                case SpriteGuideType.BattleTurnNoOpt:
                case SpriteGuideType.BattleAttackTimes:
                case SpriteGuideType.BattleTurnStart:
                case SpriteGuideType.BattleTurnStartAndCommond:
                    HandleBattleEvent(data,configList);
                    break;
            }
        }

        
        private void addRequest(ConfigGuidelinesGenieVO config)
        {
            // Nothing is queued while IsIosJudge returns true.
            if (HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge())
            {
                return;
            }
            int count = GetSpriteGuideCount(config.id);
            // A positive number caps plays: number 3 with a count of 3 is rejected, while 0 or
            // less means no cap.
            if(config.number>0 && count>=config.number)
            {
                return;
            }
            // The last argument is condition[0][0] when the config has conditions, and 0
            // otherwise.
            addRequest(new SpriteGuideRequest(config.priority, config.id,config, config.condition.Count>0? config.condition[0][0] : 0));
        }

        private void addRequest(SpriteGuideRequest request)
        {
            if (request == null)
            {
                return;
            }
            _priorityQueue.Enqueue(request);
        }
        
        private bool InRegion(ConfigGuidelinesGenieVO vo)
        {
            int ox = HotSingleton<PlayerModel>.Ins.PlayerData.Pox;
            int oy = HotSingleton<PlayerModel>.Ins.PlayerData.Poy;
            int mapId = HotSingleton<PlayerModel>.Ins.PlayerData.SceneId;
            // centerPoint holds the scene id, center x and center y; region holds the half-width
            // and half-height.
            int sceneId = vo.centerPoint[0];
            if (mapId != sceneId)
            {
                return false;
            }
            int centerX = vo.centerPoint[1];
            int centerY = vo.centerPoint[2];
            return InRegion(ox, oy, centerX, centerY, vo.region[0], vo.region[1]);
        }
        
        private bool InRegion(int x1, int y1, int x2, int y2, int width, int height)
        {
            // The bounds are strict. With center 100 and width 10, x from 91 to 109 counts, but 90
            // and 110 do not.
            if (x1 > (x2 - width) && x1 < (x2 + width) && y1 > (y2 - height) && y1 < (y2 + height))
            {
                return true;
            }
            return false;
        }



        #region  计数器相关

        public void ResetCounter(SpriteGuideType key)
        {
            // Counters are keyed by int, and these methods use the type's int value, so they reach
            // a counter only when it matches the key it was registered under.
            if (countList.ContainsKey((int)key))
            {
                countList[(int)key].Count = 0;
            }
        }

        public void RemoveCounter(SpriteGuideType key)
        {
            if (countList.ContainsKey((int)key))
            {
                countList.Remove((int)key);
                keysList.Remove((int)key);
            }
        }
        #endregion
        
        private void CheckAndPlay()
        {
            // Nothing plays unless SpineGuideWindow is open and State is 0. State has to return to
            // 0 outside this method before another guide can play.
            if (!Singleton<WindowManager>.Instance.IsOpenWindow<SpineGuideWindow>())
            {
                return; 
            }
            if (State != 0)
            {
                return;
            }
            int time = ZeroTimerManager.Ins.ServerTime - updateTime;
            if (firstTime||
                time >= ConfigAllControlVO.guideElf_interval)
            {
                // Task and time guides are re-checked right before the dequeue, so fresh requests
                // compete by priority.
                CheckTask();
                HandleSpriteGuideEvent(SpriteGuideType.InTime);
                // A null request means nothing was queued. firstTime and updateTime stay as they
                // were, so the next tick tries again.
                SpriteGuideRequest request = _priorityQueue.Dequeue();
                if (request == null)
                {
                    return;
                }

                ConfigGuidelinesGenieVO vo =  request.CustomData != null? (request.CustomData as ConfigGuidelinesGenieVO) : null;
                if (vo != null)
                {
                    State = SpriteGuideState.Playing;
                    Play(vo);
                    CountClickedSpirteGuide--;
                    updateTime = ZeroTimerManager.Ins.ServerTime;
                }
                else
                {
                    // A request without a config still counts as an attempt: the counter drops and
                    // the interval restarts.
                    State = 0;
                    CountClickedSpirteGuide--;
                    updateTime = ZeroTimerManager.Ins.ServerTime;
                }

                firstTime = false;
            }
        }
        

        private void Play(ConfigGuidelinesGenieVO vo)
        {
            EventID.Guide_Spine_Content.gameEventNotifyAll<ConfigGuidelinesGenieVO>(vo);
            
            if (vo.number > 0)
            {
                // Only capped guides report a play, and the server is told count plus one. The
                // local count changes only through UpdateSpriteGuideInfo.
                int count = GetSpriteGuideCount(vo.id);
                HotSingleton<ProxyMgr>.Ins.guideProxy.ReqCountGuideElfTrigger(vo.id,count+1);
            }
        }

        /// <summary>
        /// 点击，彩蛋模式
        /// </summary>
        public void PlayOnClick()
        {
            // Example: with guideElf_paintedEggshell at 3, three automatic dequeues must happen
            // after an easter egg before a click plays it again.
            if (CountClickedSpirteGuide <= 0)
            {
                ConfigGuidelinesGenieVO vo = HotSingleton<ConfigGuidelinesGenieMgr>.Ins.getEasterEggVO();
                Play(vo);
                CountClickedSpirteGuide = ConfigAllControlVO.guideElf_paintedEggshell;
            }
        }

        /// <summary>
        /// 检查任务
        /// </summary>
        public void CheckTask()
        {
            // Does nothing until the player data has finished loading.
            if (!HotSingleton<PlayerModel>.Ins.IsPlayerInitFinish)
            {
                return;
            }
            HandleSpriteGuideEvent(SpriteGuideType.Task);
            HandleSpriteGuideEvent(SpriteGuideType.TaskAfterInTarget);//进入指定区域
            HandleSpriteGuideEvent(SpriteGuideType.TaskAfterNoAction);//放掉鼠标，需结合前两行使用(去掉),业务改成暗精怪出现&&指定时间之内无操作
            HandleSpriteGuideEvent(SpriteGuideType.TaskAfterPlayerAttr);//玩家属性达到某值
            HandleSpriteGuideEvent(SpriteGuideType.MainTask);//主线任务
            HandleSpriteGuideEvent(SpriteGuideType.TaskAfterAttrDiff);//玩家精灵属性差距
            HandleSpriteGuideEvent(SpriteGuideType.TaskAfterStayTooLong);//在指定地图点驻留时间过长
            HandleSpriteGuideEvent(SpriteGuideType.TaskAfterBaseAttrs); //任务分支：所有基础属性都不达标
            HandleSpriteGuideEvent(SpriteGuideType.TaskAfterInMapId); //任务分支：玩家在地图上

        }


        public void UpdateSpriteGuideInfo(AckGuideElfInfo pbData)
        {
            // Merges the reply into the existing counts, so ids absent from it keep their old
            // counts. Setting IsServerInit afterwards enables HasSpriteGuide.
            for (int i = 0; i < pbData.GuildElfInfo.Count; i++)
            {
                int Id = pbData.GuildElfInfo[i].Type;
                if (!spriteGuideInfoList.ContainsKey(Id))
                {
                    spriteGuideInfoList[Id] = new SpriteGuideInfo();
                }

                spriteGuideInfoList[Id].Id = Id;
                spriteGuideInfoList[Id].Count = pbData.GuildElfInfo[i].Count;
            }

            Log.Zero1("更新精灵引导信息");
            IsServerInit = true;

        }

        /// <summary>
        /// 配置表中的某个精灵引导已触发的次数
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetSpriteGuideCount(int id)
        {
            // Unknown ids read as 0.
            if (spriteGuideInfoList.ContainsKey(id))
            {
                return spriteGuideInfoList[id].Count;
            }

            return 0;
        }

        /// <summary>
        /// 检查是否有可用精灵引导
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <param name="indexParam"></param>
        /// <returns></returns>
        public bool HasSpriteGuide(SpriteGuideType type, int value, int indexParam = 0)
        {
            if (!IsServerInit)
            {
                return false;
            }
            List<ConfigGuidelinesGenieVO> configList = HotSingleton<ConfigGuidelinesGenieMgr>.Ins.getAutoSpriteGuideList((int)type);
            if(configList==null || configList.Count <= 0)
            {
                return false;
            }
            // Returns true as soon as any config of the type has number 0 or less, or a count
            // below its number. Only when every config is used up does it return false. Example:
            // number 2 with count 2 for all configs gives false.
            for (int i=0;i<configList.Count;i++)
            {
                ConfigGuidelinesGenieVO vo = configList[i];
                int count = GetSpriteGuideCount(vo.id);
                if (vo.number==0)
                {
                    return true;
                }
                else if(vo.number<=0|| count<vo.number)
                {
                    return true;
                }
            }

            return false;
        }

        public void RemoveGuide(int taskId)
        {
            // The null-conditional skips the call if the queue is null.
            _priorityQueue?.Remove(taskId);
        }
    }
}
