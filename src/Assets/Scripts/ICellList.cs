/*
 * Items of a recycling list expose a hide flag, disposal and their GameObject.
 */
using UnityEngine;

/// <summary>
/// 循环列表项目
/// </summary>
public interface ICellList
{
    bool IsHide { get; set; }
    void Dispose();
    GameObject gameObject { get; }
}
