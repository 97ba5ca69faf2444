/*
 * Turns a dragon-soul row and an equipment level into stats. LevelHp maps the level to a base HP,
 * which is then multiplied by the row's rate. Describe renders that HP and each positive
 * percentage field as rich text. DragonValue loads the row from Data_DragonSoul and returns the
 * same numbers as a BasicAtt.
 */
using UnityEngine;

public class DragonModel : Singleton<DragonModel> {

    public static string Describe(DragonBasic drb, int equipLv) {
        if(drb == null) {
            return "";
        }
        // Example: equipLv 5 with rate 3 gives 8000 * 3 = 24000.
        int hp = LevelHp(equipLv) * drb.rate;
        string content = "";
        content += "<color=#00ff00>生命  +" + hp + "</color>";
        // Each bonus line is added only for a fraction above zero and is scaled by 100 for
        // display, so 0.5 is shown as 50%.
        if (drb.po_hp_lim > 0) {
            content += "\n生命 + " + drb.po_hp_lim * 100 + "%";
        }

        if (drb.po_agility > 0) {
            content += "\n敏捷 + " + drb.po_agility * 100 + "%";
        }

        if (drb.increased > 0) {
            content += "\n伤害增加 + " + drb.increased * 100 + "%";
        }

        if (drb.dragon_dec > 0) {
            content += "\n受伤减免 + " + drb.dragon_dec * 100 + "%";
        }

        if (drb.hit > 0) {
            content += "\n追加命中 + " + drb.hit * 100 + "%";
        }

        if (drb.dodge > 0) {
            content += "\n闪避概率 + " + drb.dodge * 100 + "%";
        }
        return content;
    }

    public static BasicAtt DragonValue(GOODS_TYPE type, int equipLv, int dragon_id) {
        DragonBasic drb = Data_DragonSoul.Instance.Get(dragon_id, type);
        // Returns null when no row matches the id and type, so callers must check the result
        // before use.
        if (drb == null) {
            return null;
        }
        BasicAtt bvo = new BasicAtt();
        // hp_lim is set first, and AddValue then merges the row's other fields on top of it.
        bvo.hp_lim = LevelHp(equipLv) * drb.rate;
        bvo.AddValue(drb);
        return bvo;
    }

    public static int LevelHp(int EquipLv) {
        int maxHp = 0;
        // Levels 0 and 1 share the lowest value. Level 16, anything higher and any negative level
        // fall to the default of 100000.
        switch(EquipLv) {
            case 0:
            case 1:
                maxHp = 2000;
                break;
            case 2:
                maxHp = 3000;
                break;
            case 3:
                maxHp = 4000;
                break;
            case 4:
                maxHp = 6000;
                break;
            case 5:
                maxHp = 8000;
                break;
            case 6:
                maxHp = 12000;
                break;
            case 7:
                maxHp = 16000;
                break;
            case 8:
                maxHp = 20000;
                break;
            case 9:
                maxHp = 24000;
                break;
            case 10:
                maxHp = 30000;
                break;
            case 11:
                maxHp = 36000;
                break;
            case 12:
                maxHp = 45000;
                break;
            case 13:
                maxHp = 54000;
                break;
            case 14:
                maxHp = 67500;
                break;
            case 15:
                maxHp = 81000;
                break;
            case 16:
            default:
                maxHp = 100000;
                break;
        }
        return maxHp;
    }

}
