/*
 * Wraps one character object made by GlobalMgr.playerMgr so it can be shown inside FairyGUI
 * components. AddAnimator or AddSimpleAnimator creates the character only while none exists, sizes
 * and places it from UIModelParam, and wraps its GameObject in a GoWrapper. Only AddAnimator also
 * attaches that wrapper to the parent's "model" graph, sets the facing and hooks clicks for
 * selecting and rotating. SetAnimation and the aura and highlight methods do nothing while
 * mCharacter is absent. Dispose detaches and frees the wrapper, clears effects and returns the
 * character to playerMgr.
 */
using UnityEngine;
using FairyGUI;
using GameStone;

namespace ILGame
{
    /**ui模型**/
    public class UIModel
    {
        /// <summary>
        /// Bridge that places the character's GameObject in a FairyGUI graph; ChangeModel retargets
        /// an existing wrapper instead of making a new one.
        /// </summary>
        private GoWrapper mGoWrapper = null;

        private ThingObj mCharacter = null;

        /// <summary>
        /// The parent's "ctrl_model" controller; TouchNodeClick treats index 1 as selected.
        /// </summary>
        private Controller mController = null;

        /// <summary>
        /// Parameters from the last call; AddAnimator fills touchNode in it from the parent's
        /// "touch" child.
        /// </summary>
        private UIModelParam mParam;

        private GComponent mParent;

        public Controller GetController()
        {
            return mController;
        }

        public GoWrapper GetGoWrapper()
        {
            return mGoWrapper;
        }

        public ThingObj GetCharacter()
        {
            return mCharacter;
        }

        public GComponent GetParent()
        {
            return mParent;
        }

        /// <summary>
        /// The parent needs a "model" graph child, and may have a "touch" child and a "ctrl_model"
        /// controller. A repeat call keeps the existing character but still overwrites mParent,
        /// mParam and mController.
        /// </summary>
        public void AddAnimator(uint aniId, GComponent parent, UIModelParam param)
        {
            mParent = parent;
            mParam = param;
            GObject renderTarget = parent.GetChild("model");
            mParam.touchNode = parent.GetChild("touch");
            mController = parent.GetController("ctrl_model");
            if (mCharacter == null)
            {
                mCharacter = GlobalMgr.playerMgr.CreateUIObject(aniId);
                if (mCharacter != null)
                {
                    // A scale of zero or less falls back to 120 on every axis, e.g. scale 0 gives
                    // (120, 120, 120).
                    int thingZoom = param.model.scale > 0 ? param.model.scale : 120;
                    mCharacter.transform.localScale = new Vector3(thingZoom, thingZoom, thingZoom);
                    mCharacter.transform.localPosition = new Vector3(param.model.x, param.model.y, param.model.z);
                    if (param.grayed)
                    {
                        mCharacter.setSellModelColor();
                    }
                    mGoWrapper = new GoWrapper(mCharacter.gameObject);
                    // asGraph is used without a null check, so "model" must be a graph.
                    renderTarget.asGraph.SetNativeObject(mGoWrapper);
                    // Example: dir 0 or -3 becomes 1, dir 9 becomes 0, dir 3 stays 3. Action -1 is
                    // passed along with it.
                    int dir = param.model.dir <= 0 ? 1 : param.model.dir;
                    if (dir > 7)
                        dir = 0;
                    ChangeActionDirection(-1, dir);
                    // Clicks anywhere on the parent reach TouchNodeClick; the handler is added
                    // only when the character is created.
                    parent.onClick.Add(TouchNodeClick);
                    if (mParam.touchNode != null)
                    {
                        mParam.touchNode.visible = mParam.isShowSelected;
                    }
                }
            }
        }

        public void ChangeActionDirection(int action, int dir)
        {
            if (mCharacter != null)
                mCharacter.ChangeActionDirection(action, dir);
        }

        /// <summary>
        /// The first click on an unselected model sets ctrl_model to 1 and broadcasts
        /// ROLE_SELECT_MODEL with the clicked component. Later clicks while the index is 1 rotate
        /// the character instead.
        /// </summary>
        public void TouchNodeClick(EventContext context)
        {
            if (mController == null)
                return;
            if (mCharacter != null && mController.selectedIndex == 1)
            {
                mCharacter.Rotate();
                return;
            }
            mController.selectedIndex = 1;
            if (mParam.touchNode != null && mController.selectedIndex == 1)
            {
                mParam.touchNode.visible = mParam.isShowSelected;
            }
            GComponent ga = context.sender as GComponent;
            BrinoVex.EventID.ROLE_SELECT_MODEL.gameEventNotifyAll(ga);
        }

        /// <summary>
        /// Creates and places the character as AddAnimator does, but attaches the wrapper to no
        /// graph, sets no direction and hooks no clicks; the caller reaches the wrapper through
        /// GetGoWrapper.
        /// </summary>
        public void AddSimpleAnimator(uint aniId, UIModelParam param)
        {
            mParam = param;
            if (mCharacter == null)
            {
                mCharacter = GlobalMgr.playerMgr.CreateUIObject(aniId);
                if (mCharacter)
                {
                    int thingZoom = param.model.scale > 0 ? param.model.scale : 120;
                    mCharacter.transform.localScale = new Vector3(thingZoom, thingZoom, thingZoom);
                    mCharacter.transform.localPosition = new Vector3(param.model.x, param.model.y, param.model.z);
                    mGoWrapper = new GoWrapper(mCharacter.gameObject);
                }
            }
        }

        /// <summary>
        /// An aniId of 0 hides the character instead of loading an animation. With reset set, the
        /// character goes back to its local origin first.
        /// </summary>
        public void SetAnimation(uint aniId, bool reset = true)
        {
            if (mCharacter)
            {
                if (reset && mCharacter.transform.localPosition != Vector3.zero)
                {
                    mCharacter.transform.localPosition = Vector3.zero;
                }
                if (aniId != 0)
                {
                    mCharacter.gameObject.SetActive(true);
                    mCharacter.InitAnimation(aniId);
                }
                else
                {
                    mCharacter.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Returns modelData's character to playerMgr and points modelData's existing wrapper at
        /// the new one, so modelData must already have a wrapper. The new character becomes this
        /// instance's mCharacter.
        /// </summary>
        public void ChangeModel(uint aniId, UIModel modelData, UIModelParam param)
        {
            mParam = param;
            GlobalMgr.playerMgr.RemoveUIObject(modelData.GetCharacter());
            mCharacter = GlobalMgr.playerMgr.CreateUIObject(aniId);
            if (mCharacter)
            {
                modelData.GetGoWrapper().wrapTarget = mCharacter.gameObject;
                int thingZoom = param.model.scale > 0 ? param.model.scale : 120;
                mCharacter.transform.localScale = new Vector3(thingZoom, thingZoom, thingZoom);
                mCharacter.transform.localPosition = new Vector3(param.model.x, param.model.y, param.model.z);
                // Unlike AddAnimator, 0 is kept and values above 7 are not wrapped: -2 gives 1, 0
                // stays 0.
                int dir = param.model.dir < 0 ? 1 : param.model.dir;
                ChangeActionDirection(-1, dir);
            }
        }

        public uint GetAnimationDataId()
        {
            if (mCharacter)
            {
                return mCharacter.animationDataId;
            }
            return 0;
        }

        public Direction GetDirection()
        {
            if (mCharacter)
            {
                return mCharacter.direction;
            }
            // Down is the default facing when no character exists.
            return Direction.Down;
        }

        public void ChangeHighLight(bool needHighLight)
        {
            if (mCharacter)
            {
                mCharacter.SetBreathLight(needHighLight);
            }
        }

        public void ChangeModelColor(Color color)
        {
            if (mCharacter)
            {
                mCharacter.SetBreathLinghtColor(color);
            }
        }

        /// <summary>
        /// With isShowOneSelf, effects and masks are cleared first. A negative modelAuraId falls
        /// back to the player's own AuraId; an aura of 0 picks an effect by petRank, and any other
        /// value is created directly. Without it, only the petRank rules apply and no earlier
        /// effect is removed. COMMOM removes effects, and SPECIAL, EPIC and LEGEND use PetAura[0],
        /// [1] and [2]; other ranks leave effects as they are.
        /// </summary>
        public void showOrConcealEffect(int petRank, bool isShowOneSelf = false, int modelAuraId = 0, SpriteMaskInteraction type = SpriteMaskInteraction.None)
        {
            if (isShowOneSelf)
            {
                RemoveEffect();
                // Example: modelAuraId -1 uses the player's AuraId, 0 goes to the rank table, and
                // 5 creates aura 5.
                int auraId = modelAuraId < 0 ? GlobalMgr.playerModel.PlayerData.AuraId : modelAuraId;
                if (auraId == 0 && mCharacter)
                {
                    switch (petRank)
                    {
                        case (int)RARE.COMMOM:
                            {
                                mCharacter.RemoveEffect();
                                break;
                            }
                        case (int)RARE.SPECIAL:
                            {
                                mCharacter.CreationEffect((uint)ConfigAllControlVO.PetAura[0]);
                                break;
                            }
                        case (int)RARE.EPIC:
                            {
                                mCharacter.CreationEffect((uint)ConfigAllControlVO.PetAura[1]);
                                break;
                            }
                        case (int)RARE.LEGEND:
                            {
                                mCharacter.CreationEffect((uint)ConfigAllControlVO.PetAura[2]);
                                break;
                            }

                    }
                }
                else
                {
                    if (mCharacter)
                    {
                        mCharacter.CreationEffect((uint)auraId);
                    }
                }
            }
            else
            {
                if (mCharacter == null)
                {
                    return;
                }
                switch (petRank)
                {
                    case (int)RARE.COMMOM:
                        {
                            mCharacter.RemoveEffect();
                            break;
                        }
                    case (int)RARE.SPECIAL:
                        {
                            mCharacter.CreationEffect((uint)ConfigAllControlVO.PetAura[0]);
                            break;
                        }
                    case (int)RARE.EPIC:
                        {
                            mCharacter.CreationEffect((uint)ConfigAllControlVO.PetAura[1]);
                            break;
                        }
                    case (int)RARE.LEGEND:
                        {
                            mCharacter.CreationEffect((uint)ConfigAllControlVO.PetAura[2]);
                            break;
                        }
                }
            }
            // Runs on both paths, after the effect is created, so the new effect gets the mask.
            SetEffectMask(type);
        }

        private void RemoveEffect()
        {
            if (mCharacter)
            {
                ResetEffectMask();
                mCharacter.RemoveEffect();
            }
        }

        public void SetEffectMask(SpriteMaskInteraction maskInteraction)
        {
            if (mCharacter)
            {
                // Only the first AnimationEffect found is masked, while ResetEffectMask resets all
                // of them.
                AnimationEffect _effectAnimator = mCharacter.gameObject.GetComponentInChildren<AnimationEffect>();
                if (_effectAnimator != null)
                {
                    // The cast requires the effect's animator to be a Simple2DAnimator; any other
                    // type throws InvalidCastException.
                    Simple2DAnimator _simple2DAni = (Simple2DAnimator)_effectAnimator.animator;
                    _simple2DAni.spriteRenderer.maskInteraction = maskInteraction;
                }
            }
        }

        private void ResetEffectMask()
        {
            if (mCharacter)
            {
                AnimationEffect[] _effectAnimators = mCharacter.gameObject.GetComponentsInChildren<AnimationEffect>();
                foreach (AnimationEffect _effect in _effectAnimators)
                {
                    Simple2DAnimator _simple2DAni = (Simple2DAnimator)_effect.animator;
                    _simple2DAni.spriteRenderer.maskInteraction = SpriteMaskInteraction.None;
                }
            }
        }

        public void Dispose()
        {
            // The wrapper is emptied and freed before the character is released, so it no longer
            // refers to that GameObject.
            if (mGoWrapper != null)
            {
                mGoWrapper.wrapTarget = null;
                mGoWrapper.Dispose();
                mGoWrapper = null;
            }
            if (mCharacter)
            {
                RemoveEffect();
                ChangeHighLight(false);
                showOrConcealEffect(0, false, 0);
                // After the character is released and the field is cleared, a later AddAnimator
                // creates a fresh character.
                GlobalMgr.playerMgr.RemoveUIObject(mCharacter);
                mCharacter = null;
            }
        }
    }
}
