/*
 * Defines the reward entries of two badge boxes and hands them out per box in index order. The
 * constructor runs Init, which fills a 200-slot array with 16 entries for box 1 and 46 for box 2.
 * On first use, GetBoxList filters that array through GetList and caches the sorted result in
 * box1List or box2List. Each entry is either a badge reward, which names a Data_Badge id in bid
 * with mid and num at 0, or a stuff reward, which names an item in mid with a count in num and bid
 * at 0.
 */
using System.Collections.Generic;

public class Data_BadgeBox : Singleton<Data_BadgeBox>
{
    /// <summary>
    /// Rows for both boxes share one array; only the first 62 slots are filled, and GetList skips
    /// the null slots after them. The array is public, so changing it after a list has been cached
    /// does not change that list.
    /// </summary>
    public BadgeBoxBasic[] data;

    /// <summary>
    /// Caches built lazily, where null means not yet built. An empty list is not null, so a boxid
    /// with no rows is still scanned only once.
    /// </summary>
    private List<BadgeBoxBasic> box1List;
    private List<BadgeBoxBasic> box2List;

    public Data_BadgeBox()
    {
        Init();
    }

    /// <summary>
    /// Any boxid other than 1 is served from box2List, so whichever non-1 id is requested first
    /// decides what that cache holds; in the shown data only boxids 1 and 2 have rows. The cached
    /// List itself is returned, so a caller that adds, removes or reorders its items changes what
    /// every later call for that box sees.
    /// </summary>
    public List<BadgeBoxBasic> GetBoxList(int boxid)
    {
        if (boxid == 1)
        {
            if (box1List == null)
                box1List = GetList(boxid);
            return box1List;
        }
        else
        {
            if (box2List == null)
                box2List = GetList(boxid);
            return box2List;
        }
    }

    /// <summary>
    /// Collects matching rows in array order and then sorts them by index, ascending. List.Sort is
    /// not stable, so two rows with the same index could come back in either order; within each box
    /// here the indices run 1 to 16 and 1 to 46 without repeats.
    /// </summary>
    private List<BadgeBoxBasic> GetList(int boxid)
    {
        List<BadgeBoxBasic> list = new List<BadgeBoxBasic>();
        // data[i] is checked for null first because the unused tail of the array is null, and
        // reading boxid there would throw NullReferenceException.
        for (int i = 0; i < data.Length; ++i)
        {
            if (data[i] != null && data[i].boxid == boxid)
                list.Add(data[i]);
        }
        // int.CompareTo returns a negative, zero or positive value, so index 1 sorts before index
        // 2 and the list runs from the smallest index up.
        list.Sort((BadgeBoxBasic a, BadgeBoxBasic b) =>
        {
            return a.index.CompareTo(b.index);
        });
        return list;
    }

    /// <summary>
    /// Rows are listed box by box in ascending index, so the sort in GetList does not change their
    /// relative order. The array holds at most 200 rows, and a 201st would throw
    /// IndexOutOfRangeException.
    /// </summary>
    private void Init()
    {
        data = new BadgeBoxBasic[200];

        // len counts the rows written so far and is also the next free slot. It reaches 62 by the
        // end of Init but is local and is not kept.
        int len = 0;
        BadgeBoxBasic item;

        // Box 1 rates add up to 20000. That is three stuff rows at 2500 (7500), six quality 1
        // badge rows at 383 (2298), six quality 2 badge rows at 33 (198) and a final row at 10004.
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 1,
            rate = 2500,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 1,
        };
        data[len++] = item;
        // Indices 2 to 7 give one row at rate 383 to each quality 1 badge, 1001 to 1006.
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 2,
            rate = 383,
            type = BoxRewardType.badge,
            bid = 1001,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 3,
            rate = 383,
            type = BoxRewardType.badge,
            bid = 1002,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 4,
            rate = 383,
            type = BoxRewardType.badge,
            bid = 1003,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 5,
            rate = 383,
            type = BoxRewardType.badge,
            bid = 1004,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 6,
            rate = 383,
            type = BoxRewardType.badge,
            bid = 1005,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 7,
            rate = 383,
            type = BoxRewardType.badge,
            bid = 1006,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        // Every stuff row in box 1 names the same mid and differs only in num: 1, 2 and 3 at
        // indices 1, 8 and 15, then 2 again at index 16.
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 8,
            rate = 2500,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 2,
        };
        data[len++] = item;
        // Indices 9 to 14 cover quality 2 badges 2001 to 2005 and 2007 at rate 33 each. Badges
        // 2006, 2008 and 2009 have no row in box 1 and appear only in box 2.
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 9,
            rate = 33,
            type = BoxRewardType.badge,
            bid = 2001,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 10,
            rate = 33,
            type = BoxRewardType.badge,
            bid = 2002,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 11,
            rate = 33,
            type = BoxRewardType.badge,
            bid = 2003,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 12,
            rate = 33,
            type = BoxRewardType.badge,
            bid = 2004,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 13,
            rate = 33,
            type = BoxRewardType.badge,
            bid = 2005,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 14,
            rate = 33,
            type = BoxRewardType.badge,
            bid = 2007,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 15,
            rate = 2500,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 3,
        };
        data[len++] = item;
        // The last box 1 row has rate 10004, just over half of the box total of 20000, and grants
        // num 2.
        item = new BadgeBoxBasic
        {
            boxid = 1,
            index = 16,
            rate = 10004,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 2,
        };
        data[len++] = item;

        // Box 2 rates also add up to 20000. That is 21 stuff rows at 381 (8001), nine quality 2
        // badge rows at 200 (1800), fifteen quality 3 badge rows at 13 (195) and a final row at
        // 10004. The first seven stuff rows grant num 15 to 21.
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 1,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 15,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 2,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 16,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 3,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 17,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 4,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 18,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 5,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 19,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 6,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 20,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 7,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 21,
        };
        data[len++] = item;
        // Indices 8 to 16 give one row at rate 200 to each quality 2 badge, 2001 to 2009.
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 8,
            rate = 200,
            type = BoxRewardType.badge,
            bid = 2001,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 9,
            rate = 200,
            type = BoxRewardType.badge,
            bid = 2002,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 10,
            rate = 200,
            type = BoxRewardType.badge,
            bid = 2003,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 11,
            rate = 200,
            type = BoxRewardType.badge,
            bid = 2004,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 12,
            rate = 200,
            type = BoxRewardType.badge,
            bid = 2005,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 13,
            rate = 200,
            type = BoxRewardType.badge,
            bid = 2006,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 14,
            rate = 200,
            type = BoxRewardType.badge,
            bid = 2007,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 15,
            rate = 200,
            type = BoxRewardType.badge,
            bid = 2008,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 16,
            rate = 200,
            type = BoxRewardType.badge,
            bid = 2009,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        // The stuff rows resume and continue the count run: indices 17 to 23 grant num 22 to 28,
        // following 15 to 21 at indices 1 to 7.
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 17,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 22,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 18,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 23,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 19,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 24,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 20,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 25,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 21,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 26,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 22,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 27,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 23,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 28,
        };
        data[len++] = item;
        // Indices 24 to 38 give one row at rate 13 to each quality 3 badge, 3001 to 3015. This is
        // the lowest rate in either box.
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 24,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3001,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 25,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3002,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 26,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3003,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 27,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3004,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 28,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3005,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 29,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3006,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 30,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3007,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 31,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3008,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 32,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3009,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 33,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3010,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 34,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3011,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 35,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3012,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 36,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3013,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 37,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3014,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 38,
            rate = 13,
            type = BoxRewardType.badge,
            bid = 3015,
            mid = 0,
            num = 0,
        };
        data[len++] = item;
        // The third stuff run, indices 39 to 45, ends the count sequence with num 29 to 35.
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 39,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 29,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 40,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 30,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 41,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 31,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 42,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 32,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 43,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 33,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 44,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 34,
        };
        data[len++] = item;
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 45,
            rate = 381,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 35,
        };
        data[len++] = item;
        // The closing row again has rate 10004, matching the last row of box 1. It grants num 25,
        // the same count as index 20.
        item = new BadgeBoxBasic
        {
            boxid = 2,
            index = 46,
            rate = 10004,
            type = BoxRewardType.stuff,
            bid = 0,
            mid = 401001,
            num = 25,
        };
        data[len++] = item;
   }
}
