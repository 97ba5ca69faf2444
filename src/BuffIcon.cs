/*
 * Shows the sprite for a buff id, loaded from Resources under Skill/Buff; an unknown id leaves the
 * current sprite unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 战斗中角色头上的buff图标
/// </summary>
public class BuffIcon : MonoBehaviour
{
    public Image pic;

    public void SetData(int id)
    {
        BuffVo vo = Singleton<Data_Buff>.Instance.Get(id);
        if (vo != null)
        {
            pic.sprite = Resources.Load("Skill/Buff/" + vo.icon, typeof(Sprite)) as Sprite;
        }
    }
}
