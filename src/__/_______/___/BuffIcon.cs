using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 战斗中角色头上的buff图标
/// </summary>
public class BuffIcon : MonoBehaviour
{
    public Image pic;
    public int buffId;

    public void SetData(int id)
    {
        buffId = id;
        BuffVo vo = Singleton<Data_Buff>.Instance.Get(id);
        if (vo != null)
        {
            pic.sprite = Resources.Load("Skill/Buff/" + vo.icon, typeof(Sprite)) as Sprite;
        }
    }
}
