/*
 * Builds a fixed table of market entries once, when the singleton instance is constructed, and
 * answers lookups by MarketType. Init fills 32 of 200 slots in order, 24 sell entries then 8 buy
 * entries, and leaves the rest null, which both lookups skip. An id can appear under both types,
 * so Get needs the type as well as the id to pick a single entry.
 */
using System.Collections.Generic;
///交易所
public class Data_Market : Singleton<Data_Market>
{
    /// <summary>
    /// Public array. Slots past the 32 filled ones stay null.
    /// </summary>
    public MarketVo[] data;
    public Data_Market()
    {
        this.Init();
    }
//Get
    public MarketVo Get(MarketType type,int id)
    {
        // Matches on type and id together. Get(MarketType.sell, 201104) returns the entry with num
        // 100, and Get(MarketType.buy, 201104) returns the one with num 50. Get(MarketType.sell,
        // 202103) returns null because that id is only listed under buy.
        for(int i=0;i<data.Length;i++)
        {
            if(data[i] != null && data[i].type == type && data[i].id == id)
            {
                return data[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Builds a new list in Init order. GetList(MarketType.sell) holds 24 entries and
    /// GetList(MarketType.buy) holds 8.
    /// </summary>
    public List<MarketVo> GetList(MarketType type)
    {
        List<MarketVo> list = new List<MarketVo>();
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null && data[i].type==type)
            {
                list.Add(data[i]);
            }
        }
        return list;
    }
    void Init()
    {
        // Capacity is fixed at 200. Each data[index++] stores at the next free slot, so writing
        // more than 200 entries would throw IndexOutOfRangeException.
        data = new MarketVo[200];
        int index = 0;
    //卖出
        MarketVo item  = new MarketVo(){id = 201101, type = MarketType.sell,num = 100,price = 50};
        // Sell entries come in six id series (2011xx to 2016xx) of four steps each. All have num
        // 100, and the price doubles per step: 50, 100, 200, 400.
        data[index++] = item;
        item  = new MarketVo(){id = 201102, type = MarketType.sell,num = 100,price = 100};
        data[index++] = item;
        item  = new MarketVo(){id = 201103, type = MarketType.sell,num = 100,price = 200};
        data[index++] = item;
        item  = new MarketVo(){id = 201104, type = MarketType.sell,num = 100,price = 400};
        data[index++] = item;
        
        item  = new MarketVo(){id = 201201, type = MarketType.sell,num = 100,price = 50};
        data[index++] = item;
        item  = new MarketVo(){id = 201202, type = MarketType.sell,num = 100,price = 100};
        data[index++] = item;
        item  = new MarketVo(){id = 201203, type = MarketType.sell,num = 100,price = 200};
        data[index++] = item;
        item  = new MarketVo(){id = 201204, type = MarketType.sell,num = 100,price = 400};
        data[index++] = item;

        item  = new MarketVo(){id = 201301, type = MarketType.sell,num = 100,price = 50};
        data[index++] = item;
        item  = new MarketVo(){id = 201302, type = MarketType.sell,num = 100,price = 100};
        data[index++] = item;
        item  = new MarketVo(){id = 201303, type = MarketType.sell,num = 100,price = 200};
        data[index++] = item;
        item  = new MarketVo(){id = 201304, type = MarketType.sell,num = 100,price = 400};
        data[index++] = item;

        item  = new MarketVo(){id = 201401, type = MarketType.sell,num = 100,price = 50};
        data[index++] = item;
        item  = new MarketVo(){id = 201402, type = MarketType.sell,num = 100,price = 100};
        data[index++] = item;
        item  = new MarketVo(){id = 201403, type = MarketType.sell,num = 100,price = 200};
        data[index++] = item;
        item  = new MarketVo(){id = 201404, type = MarketType.sell,num = 100,price = 400};
        data[index++] = item;
        
        item  = new MarketVo(){id = 201501, type = MarketType.sell,num = 100,price = 50};
        data[index++] = item;
        item  = new MarketVo(){id = 201502, type = MarketType.sell,num = 100,price = 100};
        data[index++] = item;
        item  = new MarketVo(){id = 201503, type = MarketType.sell,num = 100,price = 200};
        data[index++] = item;
        item  = new MarketVo(){id = 201504, type = MarketType.sell,num = 100,price = 400};
        data[index++] = item;
        
        item  = new MarketVo(){id = 201601, type = MarketType.sell,num = 100,price = 50};
        data[index++] = item;
        item  = new MarketVo(){id = 201602, type = MarketType.sell,num = 100,price = 100};
        data[index++] = item;
        item  = new MarketVo(){id = 201603, type = MarketType.sell,num = 100,price = 200};
        data[index++] = item;
        item  = new MarketVo(){id = 201604, type = MarketType.sell,num = 100,price = 400};
        data[index++] = item;
        
    //收购
    item  = new MarketVo(){id = 201104, type = MarketType.buy,num = 50,price = 400};
        // Each buy entry for an xx04 id repeats an id from the sell list, with the same price of
        // 400 but num 50.
        data[index++] = item;
    
    item  = new MarketVo(){id = 201204, type = MarketType.buy,num = 50,price = 400};
        data[index++] = item;
    
    item  = new MarketVo(){id = 201304, type = MarketType.buy,num = 50,price = 400};
        data[index++] = item;
    
    item  = new MarketVo(){id = 201404, type = MarketType.buy,num = 50,price = 400};
        data[index++] = item;
    
    item  = new MarketVo(){id = 201504, type = MarketType.buy,num = 50,price = 400};
        data[index++] = item;
    
    item  = new MarketVo(){id = 201604, type = MarketType.buy,num = 50,price = 400};
        data[index++] = item;
    
    // These two ids appear only as buy entries, with price 500, and have no sell entry.
    item  = new MarketVo(){id = 202103, type = MarketType.buy,num = 50,price = 500};
        data[index++] = item;
    
    item  = new MarketVo(){id = 202104, type = MarketType.buy,num = 50,price = 500};
        data[index++] = item;

    }

}
