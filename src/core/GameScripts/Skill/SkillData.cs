/*
 * Builds a SkillUnit of play settings for a skill id. Ids not listed get a unit with playType 0,
 * zero offsets and id left at 0.
 */
using UnityEngine;

public class SkillData
{
    public static SkillUnit GetSkillData(int id)
    {
        SkillUnit s = new SkillUnit();
        switch (id)
        {
            case 100101: s.playType = 0; break;
            case 100102: s.playType = 1; s.x = 210; s.y = 210; break;
        }
        return s;
    }

}
