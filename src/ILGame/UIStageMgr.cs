/*
 * Plural container view held as a single static instance, registered in OnInit after the base init
 * runs.
 */
using System;
using BrinoVex;

namespace ILGame
{
    public class UIStageMgr : PluralContainerView
    {
        public static UIStageMgr Ins { get; private set; }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            if (Ins == null)
            {
                Ins = this;
            }
            else
            {
                throw new Exception("Inited");
            }
        }

        protected override void OnDestroy()
        {
            // Ins is cleared after base.OnDestroy, so a new instance can register.
            base.OnDestroy();
            Ins = null;
        }
    }
}
