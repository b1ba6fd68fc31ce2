/*
 * Base class for checking a list of conditions. A subclass fills ConditionFuncs with condition
 * types and Args with the matching argument arrays, read by the same index. CheckCondition passes
 * only when the handler for every type, looked up in FunctionManager's tables, returns true.
 */
using System;
using System.Collections.Generic;
using BrinoVex;

namespace GameCondition
{
    public abstract class FunctionBase
    {
        public FunctionType ConditionType { get; protected set; }
 
        protected int[][] Args { get; set; }
        protected ConditionFuncType[] ConditionFuncs { get; set; }
        protected Dictionary<ConditionFuncType, object> Addition { get; set; } = new Dictionary<ConditionFuncType, object>();
        protected Action<bool> checkCallback;

        /// <summary>
        /// This replaces any earlier value for the type. Once a value is present, that type is
        /// checked through additionFunc instead of funcDic on every later call.
        /// </summary>
        public void StuffAdditionParam(ConditionFuncType funcType, object arg)
        {
            Addition[funcType] = arg;
        }

        /// <summary>
        /// Stores the callback and calls it right away with CheckCondition's result. A null
        /// callback still runs the check.
        /// </summary>
        public virtual void AsynCheckCondition(Action<bool> callback)
        {
            checkCallback = callback;
            checkCallback?.Invoke(CheckCondition());
        }

        public virtual bool CheckCondition()
        {
            // A null list fails. An empty list passes, because the loop never runs and result
            // stays true.
            if (ConditionFuncs == null) return false;
            var result = true;
            for (int i = 0; i < ConditionFuncs.Length; i++)
            {
                var funcType = ConditionFuncs[i];
                if (Addition.TryGetValue(funcType, out var value))
                {
                    if (HotSingleton<FunctionManager>.Ins.additionFunc.TryGetValue(funcType, out var func))
                    {
                        if (func(Args[i], Addition))
                        {
                            continue;
                        }
                    }

                    // Reached when no handler is registered for the type or the handler returns
                    // false. The first failure ends the loop.
                    result = false;
                    break;
                }
                else
                {
                    if (HotSingleton<FunctionManager>.Ins.funcDic.TryGetValue(funcType, out var func))
                    {
                        if (func(Args[i]))
                        {
                            continue;
                        }
                    }

                    result = false;
                    break;
                }
            }

            return result;
        }
    }
}
