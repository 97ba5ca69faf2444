/*
 * Holds a fixed table of dragon soul effects, keyed by an id and a GOODS_TYPE slot. The
 * constructor calls Init, which fills 30 of 50 slots: five ids from 120001 to 120005, each with
 * six types. Get scans the array for the first entry matching both id and type and returns null
 * when none does.
 */
using UnityEngine;

//龙魂数据列表
public class Data_DragonSoul : Singleton<Data_DragonSoul>
{
    /// <summary>
    /// Filled in id order, six rows per id. Slots 30 to 49 stay null.
    /// </summary>
    public DragonBasic[] data;

    //构造函数
    public Data_DragonSoul()
    {
        // Fills the table at construction so Get can be used immediately.
        Init();
    }

    //获取数据目标描述信息
    public DragonBasic Get(int id, GOODS_TYPE type)
    {
        // Covers all 50 slots, and the null check skips the empty tail. An id outside
        // 120001-120005, or a type other than weapon, head, body, leg, hand or neck, returns null.
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null && data[i].id == id && data[i].type == type)
            {
                return data[i];
            }
        }
        return null;
    }


    //初始化损益数据
    private void Init()
    {
        // Room for 50 entries while Init writes 30. A 51st row would throw
        // IndexOutOfRangeException.
        data = new DragonBasic[50];
        int i = 0;
        // Each row sets rate plus exactly one stat chosen by type: weapon sets increased, head
        // po_hp_lim, body dragon_dec, leg po_agility, hand hit and neck dodge. All six rows of an
        // id share the same rate.
        DragonBasic db = new DragonBasic() { id = 120001, type = GOODS_TYPE.weapon, rate = 1, increased = 0.1f };
        data[i++] = db;
        db = new DragonBasic() { id = 120001, type = GOODS_TYPE.head, rate = 1, po_hp_lim = 0.1f };
        data[i++] = db;
        db = new DragonBasic() { id = 120001, type = GOODS_TYPE.body, rate = 1, dragon_dec = 0.2f };
        data[i++] = db;
        db = new DragonBasic() { id = 120001, type = GOODS_TYPE.leg, rate = 1, po_agility = 0.1f };
        data[i++] = db;
        db = new DragonBasic() { id = 120001, type = GOODS_TYPE.hand, rate = 1, hit = 0.05f };
        data[i++] = db;
        db = new DragonBasic() { id = 120001, type = GOODS_TYPE.neck, rate = 1, dodge = 0.05f };
        data[i++] = db;


        // Across ids, rate runs 1, 3, 7, 12, 18, and each stat rises with it. For example, weapon
        // increased goes 0.1, 0.25, 0.5, 1, 1.5, while body dragon_dec grows more slowly, from 0.2
        // to 0.65.
        db = new DragonBasic() { id = 120002, type = GOODS_TYPE.weapon, rate = 3, increased = 0.25f };
        data[i++] = db;
        db = new DragonBasic() { id = 120002, type = GOODS_TYPE.head, rate = 3, po_hp_lim = 0.25f };
        data[i++] = db;
        db = new DragonBasic() { id = 120002, type = GOODS_TYPE.body, rate = 3, dragon_dec = 0.35f };
        data[i++] = db;
        db = new DragonBasic() { id = 120002, type = GOODS_TYPE.leg, rate = 3, po_agility = 0.25f };
        data[i++] = db;
        db = new DragonBasic() { id = 120002, type = GOODS_TYPE.hand, rate = 3, hit = 0.1f };
        data[i++] = db;
        db = new DragonBasic() { id = 120002, type = GOODS_TYPE.neck, rate = 3, dodge = 0.1f };
        data[i++] = db;


        db = new DragonBasic() { id = 120003, type = GOODS_TYPE.weapon, rate = 7, increased = 0.5f };
        data[i++] = db;
        db = new DragonBasic() { id = 120003, type = GOODS_TYPE.head, rate = 7, po_hp_lim = 0.5f };
        data[i++] = db;
        db = new DragonBasic() { id = 120003, type = GOODS_TYPE.body, rate = 7, dragon_dec = 0.48f };
        data[i++] = db;
        db = new DragonBasic() { id = 120003, type = GOODS_TYPE.leg, rate = 7, po_agility = 0.5f };
        data[i++] = db;
        db = new DragonBasic() { id = 120003, type = GOODS_TYPE.hand, rate = 7, hit = 0.2f };
        data[i++] = db;
        db = new DragonBasic() { id = 120003, type = GOODS_TYPE.neck, rate = 7, dodge = 0.2f };
        data[i++] = db;


        db = new DragonBasic() { id = 120004, type = GOODS_TYPE.weapon, rate = 12, increased = 1f };
        data[i++] = db;
        db = new DragonBasic() { id = 120004, type = GOODS_TYPE.head, rate = 12, po_hp_lim = 1f };
        data[i++] = db;
        db = new DragonBasic() { id = 120004, type = GOODS_TYPE.body, rate = 12, dragon_dec = 0.58f };
        data[i++] = db;
        db = new DragonBasic() { id = 120004, type = GOODS_TYPE.leg, rate = 12, po_agility = 1f };
        data[i++] = db;
        db = new DragonBasic() { id = 120004, type = GOODS_TYPE.hand, rate = 12, hit = 0.3f };
        data[i++] = db;
        db = new DragonBasic() { id = 120004, type = GOODS_TYPE.neck, rate = 12, dodge = 0.3f };
        data[i++] = db;


        db = new DragonBasic() { id = 120005, type = GOODS_TYPE.weapon, rate = 18, increased = 1.5f };
        data[i++] = db;
        db = new DragonBasic() { id = 120005, type = GOODS_TYPE.head, rate = 18, po_hp_lim = 1.5f };
        data[i++] = db;
        db = new DragonBasic() { id = 120005, type = GOODS_TYPE.body, rate = 18, dragon_dec = 0.65f };
        data[i++] = db;
        db = new DragonBasic() { id = 120005, type = GOODS_TYPE.leg, rate = 18, po_agility = 1.5f };
        data[i++] = db;
        db = new DragonBasic() { id = 120005, type = GOODS_TYPE.hand, rate = 18, hit = 0.4f };
        data[i++] = db;
        db = new DragonBasic() { id = 120005, type = GOODS_TYPE.neck, rate = 18, dodge = 0.4f };
        data[i++] = db;
    }
}
