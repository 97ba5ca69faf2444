/*
 * On Awake, stores its own GameObject in the static Ist and deactivates it.
 */
using UnityEngine;

/// <summary>
/// 广告加载中的遮罩
/// </summary>
public class AdLoadAndPlay : MonoBehaviour
{
    public static GameObject Ist;

    void Awake()
    {
        Ist = gameObject;
        gameObject.SetActive(false);
    }
}
