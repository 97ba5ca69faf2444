/*
 * Shows a row of star icons under this object, one per star. SetStar destroys the stars from the
 * previous call and creates one star from the resource manager for each star requested.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroStarBar : MonoBehaviour
{
    List<GameObject> cellList = new List<GameObject>();

    /// <summary>
    /// 名字前面加的星星
    /// </summary>
    /// <param name="starNum"></param>
    public void SetStar(int starNum)
    {
        CleanCell();
        for (int i = 0; i < starNum; i++)
        {
            GameObject cell = CreateCell();
            cellList.Add(cell);
        }
    }

    private void CleanCell()
    {
        foreach (GameObject obj in cellList)
        {
            // DestroyImmediate removes the old stars at once, not at the end of the frame.
            DestroyImmediate(obj);
        }
        cellList.Clear();
    }

    private GameObject CreateCell()
    {
        return Singleton<ResourceManager>.Instance.Load(ResourceType.Star, "OrangeStar", gameObject);
    }
}
