/*
 * Singleton that decides whether a configured function id passes its condition. It builds and
 * caches one NormalFunction per config entry and evaluates it against the handler tables that
 * FunctionBase reads. On failure it can raise NORMAL_FUNCTION_FAIL, which its own listener turns
 * into a prompt tip. Init must run before any check, and Destroy clears the tables and the
 * listener.
 */
using System;
using System.Collections.Generic;
using ILGame;
using BrinoVex;

namespace GameCondition
{
    public class FunctionManager : HotSingleton<FunctionManager>
    {
        /// <summary>
        /// These handler tables are keyed by condition type. funcDic handlers take only the
        /// argument array; additionFunc handlers also receive the extra data stored on the
        /// condition.
        /// </summary>
        internal Dictionary<ConditionFuncType, Func<int[], bool>> funcDic;
        internal Dictionary<ConditionFuncType, Func<int[], object, bool>> additionFunc;
        private Dictionary<FunctionType, FunctionBase> functionDataDic;

        protected override void Init()
        {
            funcDic = new Dictionary<ConditionFuncType, Func<int[], bool>>();
            additionFunc = new Dictionary<ConditionFuncType, Func<int[], object, bool>>();
            functionDataDic = new Dictionary<FunctionType, FunctionBase>();
            // The dictionaries must exist before addDefalutFunc runs, because it adds to funcDic.
            addListener();
            addDefalutFunc();
        }

        private void addListener()
        {
            EventDispatcher.AddEventListener<ConfigFunctionOpenVO>(EventID.NORMAL_FUNCTION_FAIL, normalFunctionFailTips);
        }

        private void removeListener()
        {
            EventDispatcher.RemoveEventListener<ConfigFunctionOpenVO>(EventID.NORMAL_FUNCTION_FAIL, normalFunctionFailTips);
        }

        private void addDefalutFunc()
        {
            funcDic.Add(ConditionFuncType.PlayerLevel, (args) =>
            {
                // PlayerLevel reads args[0] and args[1]. A shorter array logs an error and fails
                // instead of indexing past the end.
                if (args.Length < 2)
                {
                    Zero.Log.ZeroError($"判断条件条件异常 {ConditionFuncType.PlayerLevel}");
                    return false;
                }

                return HotSingleton<PlayerModel>.Ins.LevelEnough(args[0], args[1]);
            });
        }

        private void normalFunctionFailTips(ConfigFunctionOpenVO vo)
        {
            // A null VO, as sent for an unknown id, or a prompt of 0 or less shows no tip.
            if (vo != null && vo.prompt > 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(vo.prompt);
            }

        }

        /// <summary>
        /// 检查功能是否开启
        /// </summary>
        /// <param name="msg">失败是否提示</param>
        public bool CheckFunction(FunctionType type, bool msg = true)
        {
            return CheckFunction((int)type, msg);
        }

        /// <summary>
        /// 检查功能是否开启
        /// </summary>
        /// <param name="msg">失败是否提示</param>
        public bool CheckFunction(int id, bool msg = true)
        {
            var result = true;
            var data = GetOrCreateConditionData(id);
            if (data == null)
            {
                result = false;
            }
            else
            {
                result = data.CheckCondition();
            }

            // Both operands are plain bools, so & gives the same result as && here. The event
            // fires only when the check failed and msg is true, and normalFunctionFailTips above
            // handles it.
            if (!result & msg)
            {
                //发送通知
                EventID.NORMAL_FUNCTION_FAIL.gameEventNotifyAll(HotSingleton<ConfigFunctionOpenMgr>.Ins.getVO(id));
            }

            return result;
        }

        /// <summary>
        /// 异步检查条件
        /// </summary>
        public void AysnCheckFunction(int id, Action<bool> action)
        {
            var data = GetOrCreateConditionData(id);
            if (data == null)
            {
                // An unknown id reports false to the callback at once, without raising the failure
                // event.
                action?.Invoke(false);
                return;
            }

            data.AsynCheckCondition(action);
        }

        private FunctionBase GetOrCreateConditionData(int id)
        {
            ConfigFunctionOpenVO config = HotSingleton<ConfigFunctionOpenMgr>.Ins.getVO(id);
            if (config == null)
            {
                Zero.Log.ZeroError($"Id 为{id} 的开启条件不存在 {ConditionFuncType.PlayerLevel}");
                return null;
            }

            // The cache key comes from the config's own ID. A cached NormalFunction keeps the
            // arguments it was built with, so later changes to that config entry are not picked
            // up.
            FunctionType type = (FunctionType)config.ID;

            if (!functionDataDic.TryGetValue(type, out var data))
            {
                data = new NormalFunction(config);
            }

            functionDataDic[type] = data;
            return data;


        }

        public override void Destroy()
        {
            // After this the tables are null, so no check may run on this instance again.
            funcDic = null;
            additionFunc = null;
            functionDataDic = null;
            removeListener();
        }



    }
}
