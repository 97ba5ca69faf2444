/*
 * Builds a fixed table of hero collection entries in code and looks them up by id. The singleton
 * constructor runs Init once, which fills the array slot by slot through a running index. Get then
 * scans that array linearly. Each entry pairs a profession with a max-hp bonus and a display text.
 */
using UnityEngine;

/// <summary>
/// 英雄收藏 拥有英雄后同职业英雄获得加成
/// </summary>
public class Data_heroCollection : Singleton<Data_heroCollection>
{
    public HeroCollectionVo[] data;

    public Data_heroCollection()
    {
        Init();
    }

    /// <summary>
    /// Returns the first entry whose id matches, skipping null slots, or null when no entry has
    /// that id; e.g. Get(1008) returns the caster entry with hp_lim 40.
    /// </summary>
    public HeroCollectionVo Get(int id)
    {
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null && data[i].id == id)
            {
                return data[i];
            }
        }
        return null;
    }

    void Init()
    {
        // The array has 22 slots but only twelve entries are written below, so the trailing ten
        // stay null; a 23rd entry would throw IndexOutOfRangeException.
        data = new HeroCollectionVo[22];
        // index is post-incremented on each assignment, so the order of the lines decides each
        // entry's slot.
        int index = 0;
        HeroCollectionVo tempData = null;
        tempData = new HeroCollectionVo() { id = 1001, prof = HERO_PROF.assassin, describe = "收藏影：同职业英雄生命+20", method = 1, hp_lim = 20 }; data[index++] = tempData;
        tempData = new HeroCollectionVo() { id = 1002, prof = HERO_PROF.caster, describe = "收藏梅林：同职业英雄生命+20", method = 1, hp_lim = 20 }; data[index++] = tempData;
        tempData = new HeroCollectionVo() { id = 1003, prof = HERO_PROF.guard, describe = "收藏格雷：同职业英雄生命+20", method = 1, hp_lim = 20 }; data[index++] = tempData;
        tempData = new HeroCollectionVo() { id = 1004, prof = HERO_PROF.hunter, describe = "收藏罗宾：同职业英雄生命+20", method = 1, hp_lim = 20 }; data[index++] = tempData;
        tempData = new HeroCollectionVo() { id = 1005, prof = HERO_PROF.barbarian, describe = "收藏巴尔：同职业英雄生命+20", method = 1, hp_lim = 20 }; data[index++] = tempData;
        tempData = new HeroCollectionVo() { id = 1006, prof = HERO_PROF.knight, describe = "收藏亚瑟：同职业英雄生命+20", method = 1, hp_lim = 20 }; data[index++] = tempData;
        // Ids 1007 to 1012 repeat the same six professions in the same order, with method 2 and a
        // bonus of 40 instead of 20.
        tempData = new HeroCollectionVo() { id = 1007, prof = HERO_PROF.assassin, describe = "收藏夜刃：同职业英雄生命+40", method = 2, hp_lim = 40 }; data[index++] = tempData;
        tempData = new HeroCollectionVo() { id = 1008, prof = HERO_PROF.caster, describe = "收藏艾琳：同职业英雄生命+40", method = 2, hp_lim = 40 }; data[index++] = tempData;
        tempData = new HeroCollectionVo() { id = 1009, prof = HERO_PROF.guard, describe = "收藏雷欧：同职业英雄生命+40", method = 2, hp_lim = 40 }; data[index++] = tempData;
        tempData = new HeroCollectionVo() { id = 1010, prof = HERO_PROF.hunter, describe = "收藏阿尔忒弥斯：同职业英雄生命+40", method = 2, hp_lim = 40 }; data[index++] = tempData;
        tempData = new HeroCollectionVo() { id = 1011, prof = HERO_PROF.barbarian, describe = "收藏格罗姆：同职业英雄生命+40", method = 2, hp_lim = 40 }; data[index++] = tempData;
        tempData = new HeroCollectionVo() { id = 1012, prof = HERO_PROF.knight, describe = "收藏兰斯洛特：同职业英雄生命+40", method = 2, hp_lim = 40 }; data[index++] = tempData;
    }
}
