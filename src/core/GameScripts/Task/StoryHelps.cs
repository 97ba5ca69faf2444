/*
 * Runs the tutorial overlay driven by StoryModel. It opens when the model finishes initializing,
 * shows each StoryVo as a dialog box and a pointing hand, and advances on a click or on the
 * model's next-step event. A null or unlocked step closes the overlay. isCanClick blocks advancing
 * during timed steps and home map scrolls, and Invoke callbacks clear it again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq.Expressions;
using DG.Tweening;

public class StoryHelps : MonoBehaviour
{
    public Text msg;
    public GameObject dialog;
    public GameObject guideHand;
    public GameObject handDir;
    public GameObject panel;
    public GameObject panelTxt;
    public ScrollRect homeMap;
    
    public GameObject adventrueView;
    public GameObject roleView;
    public GameObject badgeView;
    public GameObject taskView;
    public GameObject bossIcon;

    StoryModel model = Singleton<StoryModel>.Instance;
    bool isCanClick = true;

    void Start()
    {
        model.Event_NextStep += Onclick;
        model.Event_LockGuide += LockGuide;
        model.Event_InitComplete += StartGuide;
        // Hidden only after subscribing, so the model's events can still reopen it.
        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        model.Event_NextStep -= Onclick;
        model.Event_LockGuide -= LockGuide;
        model.Event_InitComplete -= StartGuide;
    }

    void StartGuide()
    {
        gameObject.SetActive(true);
        SetData(model.curStory);
    }

    public void OnClickSkip()
    {
        // Only flags the model and hides the overlay; a later LockGuide event shows it again.
        model.isSkip = true;
        gameObject.SetActive(false);
    }

    public void Onclick()
    {
        if (!isCanClick) { return; }
        StoryVo vo = model.NextStory();
        SetData(vo);
    }

    void SetData(StoryVo vo)
    {
        if (vo == null || !vo.isLock)
        {
            gameObject.SetActive(false);
            return;
        }
       
        if (vo.dialog != "")
        {
            dialog.SetActive(true);
            msg.text = vo.dialog;
            // A dialogY of 0 means no custom height, so the box goes to the default of -460.
            if (vo.dialogY != 0)
            {
                dialog.transform.localPosition = new Vector3(0, vo.dialogY);
            }
            else
            {
                dialog.transform.localPosition = new Vector3(0,-460);
            }
        }
        else { dialog.SetActive(false); }
        // A timed step blocks clicks and advances by itself through DelayTimeEnd after vo.time
        // seconds.
        if (vo.time > 0)
        {
            Invoke("DelayTimeEnd", vo.time);
            isCanClick = false;
        }
        if (vo.pic_point != GUID_PIC_POINT.none)
        {
            // Positions are recomputed from the live UI and written back into the StoryVo. The
            // four bottom tabs are shifted left by half the game width; for example, a tab at x
            // 900 with width 1080 gives 360. The boss icon keeps its own x.
            float w = Singleton<MainGame>.Instance.gameWidth;
            float posX;
            switch (vo.pic_point)
            {
                case GUID_PIC_POINT.adventrue:
                    posX = adventrueView.transform.localPosition.x;
                    vo.posX = (int)(posX - w / 2);
                    vo.posY = -584;
                    break;
                case GUID_PIC_POINT.role:
                    posX = roleView.transform.localPosition.x;
                    vo.posX = (int)(posX - w / 2);
                    vo.posY = -584;
                    break;
                case GUID_PIC_POINT.badge:
                    posX =badgeView.transform.localPosition.x;
                    vo.posX = (int)(posX - w / 2);
                    vo.posY = -584;
                    break;
                case GUID_PIC_POINT.task:
                    posX = taskView.transform.localPosition.x;
                    vo.posX = (int)(posX - w / 2);
                    vo.posY = -584;
                    break;
                case GUID_PIC_POINT.boss:
                    posX = bossIcon.transform.localPosition.x;
                    vo.posX = (int)(posX);
                    vo.posY = 504;
                    
                    break;
                default:
                    break;
            }
            
        }
         
        if(vo.posX !=0 || vo.posY !=0)
        {
            var radian = 0f;
            // The rotation follows the screen region. x below -280 gives 180 when y is below -520
            // and 90 otherwise. x above 280 with y below -520 gives 270. The middle with y below
            // -520 gives 180. Every other case is 0. For example, 360,-584 gives 270.
            if (vo.posX <-280) 
            {
                if (vo.posY < - 520)
                {//左下
                    radian = 180f;
                }
                else
                {//左上
                    radian = 90f;
                }
            }
            else if (vo.posX > 280) 
            {
                if (vo.posY < -520)
                {//右下
                    
                    radian = 270f;
                }
            }
            else
            {
                if (vo.posY < -520)
                {//下

                    radian =180f;
                }
            }
            handDir.transform.localRotation =Quaternion.Euler(0, 0, radian);
            guideHand.transform.localPosition = new Vector3(vo.posX ,vo.posY);
            
            // A nonzero homeMapPos first scrolls the map for one second with the hand hidden and
            // clicks blocked; ShowHand then reveals the hand.
            if (vo.homeMapPos != 0)
            {
                homeMap.DOHorizontalNormalizedPos(vo.homeMapPos, 1);
                guideHand.SetActive(false);
                panel.SetActive(true);
                isCanClick = false;
                Invoke("ShowHand", 1f);

            }
            else
            {
                ShowHand();
                // ShowHand has just enabled clicks, so a timed step blocks them again here.
                isCanClick = vo.time <= 0;
            }
            
            panelTxt.SetActive(false);
        }
        else
        {
            guideHand.SetActive(false);
            panel.SetActive(true);
            if (isCanClick)
            {
                panelTxt.SetActive(true);
            }
            else
            {
                panelTxt.SetActive(false);
            }
        }
    }

    void DelayTimeEnd()
    {
        // Clears the block first so the guard in Onclick lets the next step through.
        isCanClick = true;
        Onclick();
    }

    void ShowHand()
    {
        panel.SetActive(false);
        guideHand.SetActive(true);
        isCanClick = true;
    }

    void LockGuide()
    {
        gameObject.SetActive(true);
    }

}
