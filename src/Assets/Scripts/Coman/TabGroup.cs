/*
 * Gathers the Tab components on its direct children, numbering them 0, 1, 2 in child order. It
 * selects one tab by index and deselects the rest.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class TabGroup : MonoBehaviour
{
    /// <summary>
    /// 0 restores the last selected index on enable. A value n above 0 forces tab n-1, so 1 means
    /// the first tab.
    /// </summary>
    [HideInInspector]
    public int tabModel;
    int _curIndex;
    List<Tab> tabList = new List<Tab>();

    void Awake()
    {
        int i = 0;
        foreach (Transform child in transform)
        {
            Tab t = child.GetComponent<Tab>();
            tabList.Add(t);
            t.index = i;
            i++;
        }
    }

    void OnEnable()
    {
        if (tabModel == 0)
        {
            SelectIndex(_curIndex);
        }
        else if (tabModel > 0)
        {
            SelectIndex(tabModel - 1);
        }
    }

    public void SelectIndex(int index)
    {
        for (int i = 0; i < tabList.Count; i++)
        {
            Tab t = tabList[i];
            if (i == index)
            {
                t.Select(true);
                // _curIndex changes only when the index matches a tab. An out-of-range index
                // deselects every tab and keeps the old value.
                _curIndex = index;
            }
            else
            {
                t.Select(false);
            }
        }
    }
}
