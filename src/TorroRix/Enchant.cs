using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// 附魔属性 以类型为名的属性值
/// </summary>
public class Enchant : BasicAtt
{
    public Enchant_Type type;
    public float value;

    public void Calculate()
    {
        ResetValue();
        if (type == Enchant_Type.im_all)
        {
            foreach (FieldInfo f in typeof(BasicAtt).GetFields())
            {
                if (f.Name.StartsWith("im_") && f.FieldType == typeof(int)) f.SetValue(this, 1);
            }
            return;
        }
        FieldInfo field = typeof(BasicAtt).GetField(type.ToString());
        if (field.FieldType == typeof(int))
            field.SetValue(this, Mathf.RoundToInt(value));
        else
            field.SetValue(this, value);
    }
}

public class EnchantBasic
{
    public int level;
    public Enchant_Type type;
    public int min;
    public int max;
    public float denominator;
    public int weapon;
    public int head;
    public int body;
    public int leg;
    public int hand;
    public int neck;
}

/// <summary>
/// 附魔台
/// </summary>
public class EnchantVo
{
    public FROGE_STATE state;
    public int startTime;
    public int endTime;
    public GoodsVo goods;
    public MaterialVo stoneVo;
    public List<Enchant> list = new List<Enchant>();
}
