/*
 * A singleton that remembers which stall ids have been viewed. Callers mark an id with
 * setLookOverStall and check it with returnIsLookOverStall, and Destroy forgets all marks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;
using Zero;
using ProtoVO;
using Object = System.Object;

namespace ILGame
{
    class StallModel : HotSingleton<StallModel>
    {
        private List<int> stallData; //摊位数据
        
        private Dictionary<int,bool> isLookOverStall;  //是否打开面板目击
        
        /// <summary>
        /// The dictionary is only created here, so Init must run before any id is marked or
        /// checked.
        /// </summary>
        protected override void Init()
        {
            isLookOverStall = new Dictionary<int,bool>();
        }
        
        /// <summary>
        /// After this, every id checks as not viewed.
        /// </summary>
        public override void Destroy()
        {
            isLookOverStall.Clear();
        }
        

        public void setLookOverStall(int id)
        {
            isLookOverStall[id] = true;//表明已目击
        }

        /// <summary>
        /// Only the key's presence counts, so an id that has been marked returns true whatever
        /// value it holds.
        /// </summary>
        public bool returnIsLookOverStall(int id)
        {
            if (isLookOverStall.ContainsKey(id))
            {
                return true;
            }
            return false;
        }
        
        public void setStallData()
        {
            
        }

        public void getStallData()
        {
            return;
        }
        
    }
}
