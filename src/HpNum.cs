/*
 * Builds a floating combat number from digit sprites created as children of this object, then
 * removes it. SetShowNum splits the value into digits and picks a prefix icon, digit sprite set,
 * vertical offset and animation for each hit type. The prefix and digits are laid out left to
 * right, 22 units apart and centered on the origin. The object is destroyed 1.2 seconds later,
 * which also removes every sprite.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class HpNum : MonoBehaviour
{

    private const float space = 22f;

    public void SetShowNum(int Num, HurtType type)
    {
        // Digits are stored least significant first; the do-while yields one digit for zero.
        // Example: 305 gives [5, 0, 3] and len 3.
        List<int> numList = new List<int>();
        int len = 0;
        do
        {
            numList.Add(Num % 10);
            Num = Num / 10;
            len++;
        } while (Num > 0);

        float x;
        float y = 0;
        switch (type)
        {
            case HurtType.AddHp:
                y = -40;
                // Centers prefix plus digits: for len 3, x = -22 * 3 / 2 = -33, so the prefix sits
                // at -33 and the digits at -11, 11 and 33.
                x = -space * len / 2;
                // AddHp and Drug are drawn 40 units lower than the other types.
                CreatePic("AddPic", ResourceType.NumPicExt, x, y);
                CreateNum(numList, len, x + space, -40, ResourceType.NumPic_2);
                transform.DOLocalMoveY(transform.localPosition.y + 50, 1);
                break;
            case HurtType.Hurt:
                x = -space * len / 2;
                CreatePic("DesPic", ResourceType.NumPicExt, x, 0);
                CreateNum(numList, len, x + space, 0, ResourceType.NumPic_1);
                transform.DOLocalMoveY(transform.localPosition.y + 50, 1);
                break;
            case HurtType.MagicHurt:
                x = -space * len / 2;
                CreatePic("MagicDes", ResourceType.NumPicExt, x, 0);
                CreateNum(numList, len, x + space, 0, ResourceType.NumPic_3);
                transform.DOLocalMoveY(transform.localPosition.y + 50, 1);
                break;
            // Miss ignores the value and shows only its icon at the origin.
            case HurtType.Miss:
                CreatePic("Miss", ResourceType.NumPicExt, 0, 0);
                transform.DOLocalMoveY(transform.localPosition.y + 50, 1);
                break;
            case HurtType.Crit:
                x = -space * len / 2;
                CreatePic("DesPic", ResourceType.NumPicExt, x, 0);
                CreateNum(numList, len, x + space, 0, ResourceType.NumPic_1);
                // Crits add a label 37 units above and grow by 0.3 over 0.4 seconds instead of
                // rising.
                CreatePic("Crit", ResourceType.NumPicExt, 0, 37);
                transform.DOBlendableScaleBy(new Vector3(0.3f, 0.3f), 0.4f);
                break;
            case HurtType.MagicCrit:
                x = -space * len / 2;
                CreatePic("MagicDes", ResourceType.NumPicExt, x, 0);
                CreateNum(numList, len, x + space, 0, ResourceType.NumPic_3);
                CreatePic("MagicCrit", ResourceType.NumPicExt, 0, 37);
                transform.DOBlendableScaleBy(new Vector3(0.3f, 0.3f), 0.4f);
                break;
            case HurtType.Drug:
                y = -40;
                x = -space * len / 2;
                CreatePic("DrugDes", ResourceType.NumPicExt, x, y);
                CreateNum(numList, len, x + space, y, ResourceType.NumPic_2);
                // An extra icon goes 25 units left of the prefix.
                CreatePic("Drug", ResourceType.NumPicExt, x - 25, y);
                transform.DOLocalMoveY(transform.localPosition.y + 50, 1);
                break;
        }

        // Called by name, so the string must match the method; 1.2 seconds outlasts the 1-second
        // rise tween.
        Invoke("Dispose", 1.2f);
    }

    private void CreateNum(List<int> numList, int Len, float x, float y, ResourceType type)
    {
        if (Len > 0)
        {
            for (int i = 0; i < Len; i++)
            {
                // Reads the list backwards so the most significant digit is drawn first: for 305,
                // i = 0 gives 3.
                int row = numList[Len - i - 1];
                CreatePic(row.ToString(), type, x + i * space, y);
            }
        }
    }

    private void CreatePic(string name, ResourceType type, float x, float y)
    {
        // Each sprite is parented to this object, so Dispose removes it along with the number.
        GameObject obj = Singleton<ResourceManager>.Instance.Load(type, name, gameObject);
        obj.transform.localPosition = new Vector3(x, y);
    }

    private void Dispose()
    {
        Destroy(gameObject);
    }
}
