/// <summary>
/// Builds a fixed table of AutoBasic records in the constructor and answers lookups by id. Init
/// places eight records, ids 101 to 108, at the front of a 200-slot array and leaves the rest null,
/// and Get scans that array. Across the eight rows, time, num and exp all grow with the id, from
/// 120, 3 and 10 at id 101 to 1800, 45 and 720 at id 108.
/// </summary>
public class Data_Auto : Singleton<Data_Auto>
{
    public AutoBasic[] data;

    public Data_Auto()
    {
        Init();
    }

    /// <summary>
    /// Linear scan that skips the null tail. With duplicate ids the lowest slot wins, and an
    /// unknown id such as 100 returns null.
    /// </summary>
    public AutoBasic Get(int id)
    {
        for (int i = 0; i < data.Length; ++i)
        {
            if (data[i] != null && data[i].id == id)
                return data[i];
        }
        return null;
    }

    private void Init()
    {
        // The capacity of 200 is fixed, so a 201st row would throw IndexOutOfRangeException at
        // data[len++].
        data = new AutoBasic[200];

        int len = 0;
        AutoBasic item;

        item = new AutoBasic { id = 101, time = 120, num = 3, exp = 10, drops = new int[] { 201101, 201301, 201501 }, };
        data[len++] = item;

        item = new AutoBasic { id = 102, time = 240, num = 6, exp = 24, drops = new int[] { 201101, 201301, 201501, 201201, 201401, 201601 }, };
        data[len++] = item;

        item = new AutoBasic { id = 103, time = 360, num = 9, exp = 54, drops = new int[] { 201201, 201401, 201601, 201102, 201302, 201502, 202101 }, };
        data[len++] = item;

        item = new AutoBasic { id = 104, time = 600, num = 15, exp = 120, drops = new int[] { 201102, 201302, 201502, 201202, 201402, 201602, 202101 }, };
        data[len++] = item;

        item = new AutoBasic { id = 105, time = 900, num = 22, exp = 225, drops = new int[] { 201202, 201402, 201602, 201103, 201303, 201503, 202101 }, };
        data[len++] = item;

        item = new AutoBasic { id = 106, time = 1200, num = 30, exp = 360, drops = new int[] { 201103, 201303, 201503, 201203, 201403, 201603, 202103 }, };
        data[len++] = item;

        item = new AutoBasic { id = 107, time = 1500, num = 37, exp = 465, drops = new int[] { 201203, 201403, 201603, 201104, 201304, 201504, 202103 }, };
        data[len++] = item;

        item = new AutoBasic { id = 108, time = 1800, num = 45, exp = 720, drops = new int[] { 201104, 201304, 201504, 201204, 201404, 201604, 202103 } };
        data[len++] = item;

    }
}
