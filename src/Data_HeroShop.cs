/*
 * Holds a fixed in-memory table of shop entries, built once by Init from the constructor, and
 * serves lookups by id and weighted random picks over it.
 */
using UnityEngine;

public class Data_HeroShop : Singleton<Data_HeroShop>
{
    public HeroShopBasic[] data;

    public Data_HeroShop()
    {
        Init();
    }

    /// <summary>
    /// Linear scan that skips empty slots; an unknown id falls back to the first entry (id 1001)
    /// instead of returning null.
    /// </summary>
    public HeroShopBasic Get(int id)
    {
        for (int i = 0; i < data.Length; ++i)
        {
            if (data[i] != null && data[i].id == id)
            {
                return data[i];
            }
        }
        return data[0];
    }

    /// <summary>
    /// Sums prob over the filled slots, draws a number below that sum, then walks the entries
    /// subtracting each prob until one exceeds what remains.
    /// </summary>
    public HeroShopBasic GetRandom()
    {
        int num = 0;
        int num2;

        for (int i = 0; i < data.Length; ++i)
        {
            if (data[i] != null)
            {
                num += data[i].prob;
            }
        }
        
        // With six entries of prob 100 the draw is 0 to 599; a draw of 250 passes 1001 (left 150)
        // and 1002 (left 50) and returns 1003, so each entry has a 1 in 6 chance.
        num2 = UnityEngine.Random.Range(0, num);

        for (int i = 0; i < data.Length; ++i)
        {
            if (data[i] != null)
            {
                if (data[i].prob > num2)
                {
                    return data[i];
                }

                num2 -= data[i].prob;
            }
        }
        
        return data[0];
    }

    void Init()
    {
        data = new HeroShopBasic[200];


        int iTempCount = 0;
        HeroShopBasic tempData = new HeroShopBasic();

        tempData = new HeroShopBasic { id = 1001, prob = 100, min_price = 100, max_price = 150, stuffid = 301001, stuffnum = 10 };
        data[iTempCount++] = tempData;

        tempData = new HeroShopBasic { id = 1002, prob = 100, min_price = 100, max_price = 150, stuffid = 301002, stuffnum = 10 };
        data[iTempCount++] = tempData;

        tempData = new HeroShopBasic { id = 1003, prob = 100, min_price = 100, max_price = 150, stuffid = 301003, stuffnum = 10 };
        data[iTempCount++] = tempData;

        tempData = new HeroShopBasic { id = 1004, prob = 100, min_price = 100, max_price = 150, stuffid = 301004, stuffnum = 10 };
        data[iTempCount++] = tempData;

        tempData = new HeroShopBasic { id = 1005, prob = 100, min_price = 100, max_price = 150, stuffid = 301005, stuffnum = 10 };
        data[iTempCount++] = tempData;

        tempData = new HeroShopBasic { id = 1006, prob = 100, min_price = 100, max_price = 150, stuffid = 301006, stuffnum = 10 };
        data[iTempCount++] = tempData;
    }
}
