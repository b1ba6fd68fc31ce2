/*
 * Wraps a card component and flips it in 3D. Turn tweens a value from 0 to 180 over 0.8 s, and
 * TurnInTween rotates the back and front layers around Y half a turn apart, switching the open
 * controller at the halfway point. PlayAnimation hides the card, moves it to a fixed start
 * position and plays its entry animation, adding the click handler back only when that finishes.
 * isPlaying stays set during a flip, so isCardOpen reports true only after a flip has ended on the
 * open side.
 */
using FairyGUI;
using UI_LuckCard;
using UnityEngine;

public class TurnCardItem {

    private UI_CardItem m_card;

    private bool isPlaying = false;

    private Vector2 m_cardPos = new Vector2(500, 700);

    public TurnCardItem(UI_CardItem cardItem)
    {
        m_card = cardItem;
        setPerspective();
    }

    public void addClickEvent()
    {
        m_card.onClick.Add(new EventCallback0(Turn));
    }
    public void clearClickEvent()
    {
        m_card.onClick.Clear();
    }

    public void setPerspective()
    {
        // Perspective makes the rotationY changes below render as a 3D turn rather than a flat
        // squash.
        m_card.m_FrontCard.displayObject.perspective = true;
        m_card.m_BackCard.displayObject.perspective = true;
        m_card.m_Front3.displayObject.perspective = true;
        m_card.m_Front4.displayObject.perspective = true;
        m_card.m_name.displayObject.perspective = true;
        m_card.m_item.displayObject.perspective = true;
        m_card.m_effect.displayObject.perspective = true;

    }

    public void CallEvent()
    {
        // Fires the registered click handlers by code; Turn runs only if addClickEvent has added
        // it.
        m_card.onClick.Call();
    }

    public bool isCardOpen()
    {
        return m_card.m_openCtrl.selectedIndex == 1 && !isPlaying;
    }

    public void PlayAnimation(float delay)
    {
        m_card.visible = false;
        m_card.position = m_cardPos;
        // Removing the handlers first keeps clicks from flipping the card until the entry
        // animation completes.
        clearClickEvent();
        m_card.m_animation.Play(1, delay, () =>
        {
            addClickEvent();
        });
    }

    public void Turn()
    {

        // 如果正在做动画则跳过
        if (GTween.IsTweening(m_card) || m_card.m_openCtrl.selectedIndex == 1)
        {
            return;
        }
        isPlaying = true;
        resetPosY();
        bool isBackUp = m_card.m_openCtrl.selectedIndex == 0;
        // userData carries the starting side into each update, and PlayEnd clears isPlaying when
        // the tween ends.
        GTween.To(0, 180, 0.8f).SetTarget(this).SetEase(EaseType.QuadOut).OnUpdate(TurnInTween).SetUserData(isBackUp).OnComplete(PlayEnd);
    }

    void PlayEnd()
    {
        isPlaying = false;
    }

    void TurnInTween(GTweener tweener)
    {
        bool isBackUp = (bool)tweener.userData;
        // value.x holds the tweened angle; at 45 the back sits at 45° and the front at -135°, and
        // once past 90 the front faces the viewer, so the controller switches to open.
        float y = tweener.value.x;
        if (isBackUp)
        {
            setBackY(y);
            setFrontY(-180 + y);
            if (y > 90)
            {
                m_card.m_openCtrl.selectedIndex = 1;
            }
        }
        else
        {
            setBackY(-180 + y);
            setFrontY(y);
            if (y > 90)
            {
                m_card.m_openCtrl.selectedIndex = 0;
            }
        }
    }

    void resetPosY()
    {
        // Starts both layers from 0 so that each flip begins flat.
        setBackY(0);
        setFrontY(0);
    }

    void setBackY(float y)
    {
        m_card.m_Back.rotationY = y;
        m_card.m_BackCard.rotationY = y;
    }

    void setFrontY(float y)
    {
        m_card.m_FrontCard.rotationY = y;
        m_card.m_Front3.rotationY = y;
        m_card.m_Front4.rotationY = y;
        m_card.m_name.rotationY = y;
        m_card.m_item.rotationY = y;
        m_card.m_effect.rotationY = y;
    }
}
