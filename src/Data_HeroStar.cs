/*
 * Holds a fixed in-memory table of rows keyed by the pair of id and star, filled by Init from the
 * constructor, and answers lookups on that pair. Init writes 60 rows, one for each of twelve ids
 * (1001 to 1012) at each star level from 1 to 5, into a 200-slot array and leaves the rest null.
 * Each higher star scales the four potential values of the previous star by 1.5, rounding halves
 * up. It also raises stuffnum from 10 through 20, 60 and 200 to 500.
 */
using UnityEngine;

public class Data_HeroStar : Singleton<Data_HeroStar>
{
    /// <summary>
    /// Filled in star order, so the row for a given id and star sits at index (star - 1) * 12 + (id
    /// - 1001); Get does not rely on this and scans instead.
    /// </summary>
    public HeroStarBasic[] data;

    /// <summary>
    /// Init runs in the constructor, so the table is complete as soon as an instance exists and Get
    /// needs no further setup.
    /// </summary>
    public Data_HeroStar()
    {
        Init();
    }

    /// <summary>
    /// Returns the first row whose id and star both match. It returns null when no row does, for
    /// example for any star above 5 or an id outside 1001 to 1012, so callers must handle null.
    /// </summary>
    public HeroStarBasic Get(int id, int star)
    {
        // Null slots, which are every index from 60 up, are skipped by the null check before their
        // fields are read.
        for (int i = 0; i < data.Length; ++i)
        {
            if (data[i] != null && data[i].id == id && data[i].star == star)
            {
                return data[i];
            }
        }

        // Reached only after every slot, including the 140 nulls, has been checked, so a miss
        // costs a full pass over 200 entries.
        return null;
    }

    /// <summary>
    /// Rows are appended in a fixed order through iTempCount, which ends at 60; writing more than
    /// 200 rows would throw on the array assignment.
    /// </summary>
    void Init()
    {
        // Capacity 200 is larger than the 60 rows written, so the array keeps 140 trailing null
        // slots.
        data = new HeroStarBasic[200];

        // iTempCount is the next free index; each row assignment uses it and then increments it,
        // so rows land in source order.
        int iTempCount = 0;
        HeroStarBasic tempData = new HeroStarBasic();

        // Star 1 rows have values between 90 and 240, and every row has stuffnum 10 of its
        // stuffid.
        tempData = new HeroStarBasic { id = 1001, star = 1, strength_potential = 150, armor_potential = 125, magic_potential = 100, resist_potential = 125, stuffid = 301001, stuffnum = 10 };
        data[iTempCount++] = tempData;

        // Row 1002 has magic and resist at 150 and strength and armor at 100, the inverse of row
        // 1005.
        tempData = new HeroStarBasic { id = 1002, star = 1, strength_potential = 100, armor_potential = 100, magic_potential = 150, resist_potential = 150, stuffid = 301002, stuffnum = 10 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1003, star = 1, strength_potential = 125, armor_potential = 125, magic_potential = 125, resist_potential = 125, stuffid = 301003, stuffnum = 10 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1004, star = 1, strength_potential = 150, armor_potential = 100, magic_potential = 150, resist_potential = 100, stuffid = 301004, stuffnum = 10 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1005, star = 1, strength_potential = 150, armor_potential = 150, magic_potential = 100, resist_potential = 100, stuffid = 301005, stuffnum = 10 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1006, star = 1, strength_potential = 100, armor_potential = 125, magic_potential = 150, resist_potential = 125, stuffid = 301006, stuffnum = 10 };
        data[iTempCount++] = tempData;

        // Ids 1007 to 1012 reuse the stuffid values of 1001 to 1006 in the same order, so 1007
        // shares 301001 with 1001 and 1012 shares 301006 with 1006.
        tempData = new HeroStarBasic { id = 1007, star = 1, strength_potential = 240, armor_potential = 120, magic_potential = 120, resist_potential = 120, stuffid = 301001, stuffnum = 10 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1008, star = 1, strength_potential = 120, armor_potential = 120, magic_potential = 240, resist_potential = 120, stuffid = 301002, stuffnum = 10 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1009, star = 1, strength_potential = 120, armor_potential = 180, magic_potential = 120, resist_potential = 180, stuffid = 301003, stuffnum = 10 };
        data[iTempCount++] = tempData;

        // Row 1010 is uniform at 150 and stays uniform at every star: 225, 338, 507, 761.
        tempData = new HeroStarBasic { id = 1010, star = 1, strength_potential = 150, armor_potential = 150, magic_potential = 150, resist_potential = 150, stuffid = 301004, stuffnum = 10 };
        data[iTempCount++] = tempData;

        // Row 1011 has the widest spread at star 1, 240 strength against 90 magic and resist; the
        // 1.5 scaling keeps roughly that ratio through star 5.
        tempData = new HeroStarBasic { id = 1011, star = 1, strength_potential = 240, armor_potential = 180, magic_potential = 90, resist_potential = 90, stuffid = 301005, stuffnum = 10 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1012, star = 1, strength_potential = 120, armor_potential = 120, magic_potential = 180, resist_potential = 180, stuffid = 301006, stuffnum = 10 };
        data[iTempCount++] = tempData;



        // Star 2 block: each value is the star 1 value times 1.5, and stuffnum doubles to 20; for
        // 1001, strength 150 becomes 225 and armor 125 becomes 187.5, rounded up to 188.
        tempData = new HeroStarBasic { id = 1001, star = 2, strength_potential = 225, armor_potential = 188, magic_potential = 150, resist_potential = 188, stuffid = 301001, stuffnum = 20 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1002, star = 2, strength_potential = 150, armor_potential = 150, magic_potential = 225, resist_potential = 225, stuffid = 301002, stuffnum = 20 };
        data[iTempCount++] = tempData;

        // Row 1003 shows the rounding plainly: all four values of 125 become 188, not 187.
        tempData = new HeroStarBasic { id = 1003, star = 2, strength_potential = 188, armor_potential = 188, magic_potential = 188, resist_potential = 188, stuffid = 301003, stuffnum = 20 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1004, star = 2, strength_potential = 225, armor_potential = 150, magic_potential = 225, resist_potential = 150, stuffid = 301004, stuffnum = 20 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1005, star = 2, strength_potential = 225, armor_potential = 225, magic_potential = 150, resist_potential = 150, stuffid = 301005, stuffnum = 20 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1006, star = 2, strength_potential = 150, armor_potential = 188, magic_potential = 225, resist_potential = 188, stuffid = 301006, stuffnum = 20 };
        data[iTempCount++] = tempData;

        // 1007 at star 2: 240 times 1.5 gives 360 and 120 gives 180, with no rounding needed.
        tempData = new HeroStarBasic { id = 1007, star = 2, strength_potential = 360, armor_potential = 180, magic_potential = 180, resist_potential = 180, stuffid = 301001, stuffnum = 20 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1008, star = 2, strength_potential = 180, armor_potential = 180, magic_potential = 360, resist_potential = 180, stuffid = 301002, stuffnum = 20 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1009, star = 2, strength_potential = 180, armor_potential = 270, magic_potential = 180, resist_potential = 270, stuffid = 301003, stuffnum = 20 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1010, star = 2, strength_potential = 225, armor_potential = 225, magic_potential = 225, resist_potential = 225, stuffid = 301004, stuffnum = 20 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1011, star = 2, strength_potential = 360, armor_potential = 270, magic_potential = 135, resist_potential = 135, stuffid = 301005, stuffnum = 20 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1012, star = 2, strength_potential = 180, armor_potential = 180, magic_potential = 270, resist_potential = 270, stuffid = 301006, stuffnum = 20 };
        data[iTempCount++] = tempData;



        // Star 3 block: built from the star 2 values rather than star 1, so rounding carries
        // forward; 225 times 1.5 gives 337.5, stored as 338, and 188 gives 282. stuffnum rises to
        // 60.
        tempData = new HeroStarBasic { id = 1001, star = 3, strength_potential = 338, armor_potential = 282, magic_potential = 225, resist_potential = 282, stuffid = 301001, stuffnum = 60 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1002, star = 3, strength_potential = 225, armor_potential = 225, magic_potential = 338, resist_potential = 338, stuffid = 301002, stuffnum = 60 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1003, star = 3, strength_potential = 282, armor_potential = 282, magic_potential = 282, resist_potential = 282, stuffid = 301003, stuffnum = 60 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1004, star = 3, strength_potential = 338, armor_potential = 225, magic_potential = 338, resist_potential = 225, stuffid = 301004, stuffnum = 60 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1005, star = 3, strength_potential = 338, armor_potential = 338, magic_potential = 225, resist_potential = 225, stuffid = 301005, stuffnum = 60 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1006, star = 3, strength_potential = 225, armor_potential = 282, magic_potential = 338, resist_potential = 282, stuffid = 301006, stuffnum = 60 };
        data[iTempCount++] = tempData;

        // At star 3, 360 becomes 540 and 180 becomes 270.
        tempData = new HeroStarBasic { id = 1007, star = 3, strength_potential = 540, armor_potential = 270, magic_potential = 270, resist_potential = 270, stuffid = 301001, stuffnum = 60 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1008, star = 3, strength_potential = 270, armor_potential = 270, magic_potential = 540, resist_potential = 270, stuffid = 301002, stuffnum = 60 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1009, star = 3, strength_potential = 270, armor_potential = 405, magic_potential = 270, resist_potential = 405, stuffid = 301003, stuffnum = 60 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1010, star = 3, strength_potential = 338, armor_potential = 338, magic_potential = 338, resist_potential = 338, stuffid = 301004, stuffnum = 60 };
        data[iTempCount++] = tempData;

        // Row 1011 magic and resist go 90, 135, then 202.5, stored as 203.
        tempData = new HeroStarBasic { id = 1011, star = 3, strength_potential = 540, armor_potential = 405, magic_potential = 203, resist_potential = 203, stuffid = 301005, stuffnum = 60 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1012, star = 3, strength_potential = 270, armor_potential = 270, magic_potential = 405, resist_potential = 405, stuffid = 301006, stuffnum = 60 };
        data[iTempCount++] = tempData;



        // Star 4 block, again 1.5 times star 3: 338 gives 507 and 282 gives 423; stuffnum jumps to
        // 200.
        tempData = new HeroStarBasic { id = 1001, star = 4, strength_potential = 507, armor_potential = 423, magic_potential = 338, resist_potential = 423, stuffid = 301001, stuffnum = 200 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1002, star = 4, strength_potential = 338, armor_potential = 338, magic_potential = 507, resist_potential = 507, stuffid = 301002, stuffnum = 200 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1003, star = 4, strength_potential = 423, armor_potential = 423, magic_potential = 423, resist_potential = 423, stuffid = 301003, stuffnum = 200 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1004, star = 4, strength_potential = 507, armor_potential = 338, magic_potential = 507, resist_potential = 338, stuffid = 301004, stuffnum = 200 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1005, star = 4, strength_potential = 507, armor_potential = 507, magic_potential = 338, resist_potential = 338, stuffid = 301005, stuffnum = 200 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1006, star = 4, strength_potential = 338, armor_potential = 423, magic_potential = 507, resist_potential = 423, stuffid = 301006, stuffnum = 200 };
        data[iTempCount++] = tempData;

        // 1007 at star 4: 540 becomes 810 and 270 becomes 405.
        tempData = new HeroStarBasic { id = 1007, star = 4, strength_potential = 810, armor_potential = 405, magic_potential = 405, resist_potential = 405, stuffid = 301001, stuffnum = 200 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1008, star = 4, strength_potential = 405, armor_potential = 405, magic_potential = 810, resist_potential = 405, stuffid = 301002, stuffnum = 200 };
        data[iTempCount++] = tempData;

        // 405 times 1.5 is 607.5, stored as 608, the same rounding seen for 1011 armor and 1012
        // magic and resist at this star.
        tempData = new HeroStarBasic { id = 1009, star = 4, strength_potential = 405, armor_potential = 608, magic_potential = 405, resist_potential = 608, stuffid = 301003, stuffnum = 200 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1010, star = 4, strength_potential = 507, armor_potential = 507, magic_potential = 507, resist_potential = 507, stuffid = 301004, stuffnum = 200 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1011, star = 4, strength_potential = 810, armor_potential = 608, magic_potential = 305, resist_potential = 305, stuffid = 301005, stuffnum = 200 };
        data[iTempCount++] = tempData;

        tempData = new HeroStarBasic { id = 1012, star = 4, strength_potential = 405, armor_potential = 405, magic_potential = 608, resist_potential = 608, stuffid = 301006, stuffnum = 200 };
        data[iTempCount++] = tempData;
        

        // Star 5 block, 1.5 times star 4 with stuffnum 500: 507 gives 760.5, stored as 761, and
        // 423 gives 634.5, stored as 635.
        tempData = new HeroStarBasic { id = 1001, star = 5, strength_potential = 761, armor_potential = 635, magic_potential = 507, resist_potential = 635, stuffid = 301001, stuffnum = 500 };
        data[iTempCount++] = tempData;
        
        tempData = new HeroStarBasic { id = 1002, star = 5, strength_potential = 507, armor_potential = 507, magic_potential = 761, resist_potential = 761, stuffid = 301002, stuffnum = 500 };
        data[iTempCount++] = tempData;
        
        tempData = new HeroStarBasic { id = 1003, star = 5, strength_potential = 635, armor_potential = 635, magic_potential = 635, resist_potential = 635, stuffid = 301003, stuffnum = 500 };
        data[iTempCount++] = tempData;
        
        tempData = new HeroStarBasic { id = 1004, star = 5, strength_potential = 761, armor_potential = 507, magic_potential = 761, resist_potential = 507, stuffid = 301004, stuffnum = 500 };
        data[iTempCount++] = tempData;
        
        tempData = new HeroStarBasic { id = 1005, star = 5, strength_potential = 761, armor_potential = 761, magic_potential = 507, resist_potential = 507, stuffid = 301005, stuffnum = 500 };
        data[iTempCount++] = tempData;
        
        tempData = new HeroStarBasic { id = 1006, star = 5, strength_potential = 507, armor_potential = 635, magic_potential = 761, resist_potential = 635, stuffid = 301006, stuffnum = 500 };
        data[iTempCount++] = tempData;
        
        // 810 times 1.5 is exactly 1215, the largest value in the table; the other three come from
        // 405, giving 607.5, stored as 608.
        tempData = new HeroStarBasic { id = 1007, star = 5, strength_potential = 1215, armor_potential = 608, magic_potential = 608, resist_potential = 608, stuffid = 301001, stuffnum = 500 };
        data[iTempCount++] = tempData;
        
        tempData = new HeroStarBasic { id = 1008, star = 5, strength_potential = 608, armor_potential = 608, magic_potential = 1215, resist_potential = 608, stuffid = 301002, stuffnum = 500 };
        data[iTempCount++] = tempData;
        
        tempData = new HeroStarBasic { id = 1009, star = 5, strength_potential = 608, armor_potential = 912, magic_potential = 608, resist_potential = 912, stuffid = 301003, stuffnum = 500 };
        data[iTempCount++] = tempData;
        
        tempData = new HeroStarBasic { id = 1010, star = 5, strength_potential = 761, armor_potential = 761, magic_potential = 761, resist_potential = 761, stuffid = 301004, stuffnum = 500 };
        data[iTempCount++] = tempData;
        
        // Row 1011 magic and resist come from 305 times 1.5, which is 457.5, stored as 458; 305
        // itself came from 203 times 1.5.
        tempData = new HeroStarBasic { id = 1011, star = 5, strength_potential = 1215, armor_potential = 912, magic_potential = 458, resist_potential = 458, stuffid = 301005, stuffnum = 500 };
        data[iTempCount++] = tempData;
        
        // Last row written; iTempCount is 60 after it, and slots 60 to 199 remain null.
        tempData = new HeroStarBasic { id = 1012, star = 5, strength_potential = 608, armor_potential = 608, magic_potential = 912, resist_potential = 912, stuffid = 301006, stuffnum = 500 };
        data[iTempCount++] = tempData;


    }
}
