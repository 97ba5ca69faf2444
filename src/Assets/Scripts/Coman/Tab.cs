/*
 * A tab that shows or hides its "Select" child highlight and its contentPic together. A click asks
 * the nearest parent TabGroup to select this tab's index and plays the click sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tab : MonoBehaviour
{
    public GameObject contentPic;

    GameObject selectPic;
    int _index;
    /// <summary>
    /// Remembers a Select call made before Awake has found selectPic. Awake then applies it.
    /// </summary>
    bool initState = false;
    void Awake()
    {
        selectPic = gameObject.transform.Find("Select").gameObject;
        Select(initState);
    }

    public int index
    {
        get
        {
            return _index;
        }
        set
        {
            _index = value;
        }
    }

    public void Select(bool value)
    {
        initState = value;
        if (selectPic == null)
        {
            return;
        }
        if (value)
        {
            selectPic.SetActive(true);
            contentPic.SetActive(true);
        }
        else
        {
            selectPic.SetActive(false);
            contentPic.SetActive(false);
        }
    }

    public void OnClick()
    {
        gameObject.GetComponentInParent<TabGroup>().SelectIndex(index);
        SoundBase.Instance.PlaySound(SoundBase.Instance.click);
    }
}
