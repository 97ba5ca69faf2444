/*
 * Builds 116 arena rank labels indexed by level. Get clamps any index into 0 to 115, so
 * out-of-range input returns the lowest or the top label.
 */
using UnityEngine;

/// <summary>
/// 竞技场段位名称 青铜III段→至尊，每段若干星
/// </summary>
public class Data_PkLevel : Singleton<Data_PkLevel>
{
    public string[] data;

    public Data_PkLevel()
    {
        Init();
    }

    public string Get(int level)
    {
        if (level < 0) level = 0;
        if (level >= data.Length) level = data.Length - 1;
        return data[level];
    }

    void Init()
    {
        string[] tiers = { "青铜", "白银", "黄金", "铂金", "钻石", "大师" };
        string[] ranks = { "I", "II", "III", "IV", "V" };
        int[] rankNum = { 3, 3, 4, 5, 5, 5 };
        int[] tierStart = { 0, 9, 21, 41, 65, 90, 115 };
        data = new string[116];
        for (int t = 0; t < tiers.Length; t++)
        {
            // Stars per rank come from integer division. Tier 3 covers 24 levels over 5 ranks,
            // which gives 4 stars per rank with 4 levels left over.
            int stars = (tierStart[t + 1] - tierStart[t]) / rankNum[t];
            for (int level = tierStart[t]; level < tierStart[t + 1]; level++)
            {
                // Min puts the leftover levels into the last rank. Level 64 has offset 23; 23/4 =
                // 5 clamps to 4, and star = 23 − 16 = 7. Ranks count down, so each tier's first
                // level shows the highest numeral with no stars.
                int rank = Mathf.Min((level - tierStart[t]) / stars, rankNum[t] - 1);
                int star = level - tierStart[t] - rank * stars;
                data[level] = tiers[t] + ranks[rankNum[t] - 1 - rank] + "段 " + new string('★', star);
            }
        }
        // The loop stops before index 115, so the top label is set separately here.
        data[115] = "至尊";
    }
}
