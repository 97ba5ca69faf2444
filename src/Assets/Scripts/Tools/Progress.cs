/*
 * Animates an Image's fillAmount from one value to another over a time proportional to the
 * distance. SetChange sets the start value, direction, end time, and target; Update then moves the
 * fill each frame until the end time passes and snaps it to the target. SetBar and ResProgress set
 * the fill at once and cancel any running animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class Progress : MonoBehaviour
{
    /// <summary>
    /// Seconds per one full unit of fill, used as a multiplier for duration and as a divisor for
    /// the per-frame step.
    /// </summary>
    private float speed = 1.0f;
    private float curValue = 1.0f;
    private float DesValue = 1.0f;
    private bool isAdd = true;
    public Image mask;
    private float basicValue;
    private float startTime;
    private float targetTime;
    private bool isChange;

    private float gametime;

    // Use this for initialization
    void Awake()
    {
        mask.fillAmount = 1;
    }

    void Start()
    {

    }

    public void SetSpeed(float _time)
    {
        speed = _time;
    }
    public void ResProgress()
    {
        mask.fillAmount = 0;
        curValue = 0;
        isChange = false;
    }

    public void SetBar(float value)
    {
        mask.fillAmount = value;
        curValue = value;
        isChange = false;
    }

    /// <summary>
    /// A negative startValue keeps the current value as the start. Duration is the distance times
    /// speed. Example: from 0.2 to 0.8 with speed 2, the animation lasts 1.2 s; at 0.6 s in, the
    /// fill is 0.2 + 0.6 / 2 = 0.5.
    /// </summary>
    public void SetChange(float startValue, float endValue)
    {
        if (startValue >= 0)
        {
            curValue = startValue;
        }
        if (endValue > curValue)
        {
            isAdd = true;
        }
        else
        {
            isAdd = false;
        }
        basicValue = curValue;
        startTime = Time.time;
        targetTime = startTime + Mathf.Abs(endValue - curValue) * speed;
        DesValue = endValue;
        isChange = true;
    }

    void Update()
    {
        float time = Time.time;
        if (isChange)
        {
            // While the end time has not passed, the fill moves linearly from basicValue in the
            // chosen direction. After it passes, the fill is set exactly to DesValue, so any
            // overshoot in the last frame never stays on screen.
            if (targetTime >= time)
            {
                if (isAdd)
                {
                    curValue = basicValue + (time - startTime) / speed;
                }
                else
                {
                    curValue = basicValue - (time - startTime) / speed;
                }
                mask.fillAmount = curValue;
            }
            else
            {
                mask.fillAmount = DesValue;
                isChange = false;
            }
        }
    }

    public void SetEnable(bool value)
    {
        gameObject.SetActive(value);
    }

    public bool IsDoing
    {
        get
        {
            return isChange;
        }
    }


}
