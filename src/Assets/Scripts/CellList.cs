/*
 * Pools UI cells of type T that implement ICellList. Items are loaded from a prefab through
 * ResourceManager when needed, hidden instead of destroyed when released, and handed out again on
 * later requests. The list holds every item created, whether hidden or shown.
 */
using System.Collections.Generic;
using UnityEngine;



/// <summary>
/// 循环列表资源池
/// </summary>
public class CellList<T> where T:ICellList
{
    /// <summary>
    /// Resource type and prefab name are fixed at construction, so every item this pool loads comes
    /// from the same prefab.
    /// </summary>
    protected ResourceType resType;
    protected string prefName;
    public List<T> list = new List<T>();

    public CellList(ResourceType type,string name)
    {
        this.resType = type;
        this.prefName = name;
    }

    protected T CreateNewItem(GameObject parent)
    {
        GameObject obj = Singleton<ResourceManager>.Instance.Load(resType, prefName, parent);
        return obj.transform.GetComponent<T>();
    }

    public T CreateItem(GameObject parent)
    {
        // Reuse takes the first hidden item in creation order, re-parents it under the new parent,
        // and shows it by setting IsHide to false. With three items where only the second is
        // hidden, the second is returned and the list stays at three.
        foreach(var t in list)
        {
            if (t.IsHide)
            {
                t.gameObject.transform.SetParent(parent.transform);
                t.IsHide = false;
                return t;
            }
        }
        // When no hidden item exists, a new one is loaded under parent and appended, so the list
        // grows by one.
        T nt = CreateNewItem(parent);
        list.Add(nt);
        return nt;
    }

    /// <summary>
    /// 获取空闲项目
    /// </summary>
    /// <param name="parent">被创建加载的父节点</param>
    /// <returns></returns>
    public T GetItem(GameObject parent)
    {
        foreach (var t in list)
        {
            if (t.IsHide)
            {
                t.gameObject.transform.SetParent(parent.transform);
                t.IsHide = false;
                return t;
            }
        }
        T nt = CreateNewItem(parent);
        list.Add(nt);
        return nt;
    }

    /// <summary>
    /// 清空所有项目
    /// </summary>
    public void Clear()
    {
        // Only hides items. They stay in the list for later reuse.
        foreach (var t in list)
        {
            t.IsHide = true;
        }
    }

    /// <summary>
    /// 清除列表中所有
    /// </summary>
    public void Dispose()
    {
        // Each item destroys itself first. The list is then emptied, so later requests load fresh
        // items.
        foreach (var t in list)
        {
            t.Dispose();
        }
        list.Clear();
    }
}
