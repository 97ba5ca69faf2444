/// <summary>
/// 装备碎片数据
/// </summary>
public class Data_EquipPieces : Singleton<Data_EquipPieces>
{
    /// <summary>
    /// 200-slot table, of which only the first 20 slots are filled by Init; the rest stay null and
    /// Get skips them.
    /// </summary>
    public EquipPiecesBasic[] data;

    /// <summary>
    /// Init runs here, so the table is complete before any Get call on the singleton.
    /// </summary>
    public Data_EquipPieces()
    {
        Init();
    }

    /// <summary>
    /// Returns the piece count for the first row whose level matches, choosing the column by
    /// aptitude. Example: Get(5, 9) finds the level-5 row and returns a9num = 40. Any level outside
    /// 1 to 20, or any aptitude other than 8, 9 or 10, yields 0, so a 0 result does not tell which
    /// input was unmatched.
    /// </summary>
    public int Get(int level, int aptitude)
    {
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null)
            {
                if (data[i].level == level)
                {
                    // The method returns inside the first level match, so for an unknown aptitude
                    // the scan stops at that row with 0.
                    switch (aptitude)
                    {
                        case 8:
                            return data[i].a8num;
                        case 9:
                            return data[i].a9num;
                        case 10:
                            return data[i].a10num;
                        default:
                            return 0;
                    }
                }
            }
        }
        return 0;
    }

    void Init()
    {
        // Capacity is fixed: a 201st row would make data[index++] throw IndexOutOfRangeException.
        data = new EquipPiecesBasic[200];
        int index = 0;
        EquipPiecesBasic item;
        // In every row, a9num is twice a8num and a10num is five times a8num. For example, level 10
        // has 140, 280 and 700.
        item = new EquipPiecesBasic { level = 1, a8num = 1, a9num = 2, a10num = 5 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 2, a8num = 3, a9num = 6, a10num = 15 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 3, a8num = 5, a9num = 10, a10num = 25 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 4, a8num = 10, a9num = 20, a10num = 50 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 5, a8num = 20, a9num = 40, a10num = 100 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 6, a8num = 30, a9num = 60, a10num = 150 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 7, a8num = 40, a9num = 80, a10num = 200 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 8, a8num = 80, a9num = 160, a10num = 400 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 9, a8num = 100, a9num = 200, a10num = 500 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 10, a8num = 140, a9num = 280, a10num = 700 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 11, a8num = 180, a9num = 360, a10num = 900 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 12, a8num = 240, a9num = 480, a10num = 1200 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 13, a8num = 320, a9num = 640, a10num = 1600 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 14, a8num = 400, a9num = 800, a10num = 2000 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 15, a8num = 500, a9num = 1000, a10num = 2500 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 16, a8num = 600, a9num = 1200, a10num = 3000 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 17, a8num = 800, a9num = 1600, a10num = 4000 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 18, a8num = 1000, a9num = 2000, a10num = 5000 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 19, a8num = 1200, a9num = 2400, a10num = 6000 };
        data[index++] = item;
        item = new EquipPiecesBasic { level = 20, a8num = 1500, a9num = 3000, a10num = 7500 };
        // Last row; index ends at 20 and is not kept, so nothing outside records how many slots
        // are used.
        data[index++] = item;
    }
}
