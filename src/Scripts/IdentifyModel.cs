/*
 * Identifies equipment by rolling aptitude, hole count and, at aptitude 10, a bonus effect. This
 * happens either at once through Identify, which ForgeModel calls when it queues a job, or through
 * timed identify slots. The slot count follows the forge building's level: the constructor and
 * each forge Event_DataChange add slots up to that level and never remove any. A slot goes from
 * Idel to Working (BeginIdentify), to Finish (EndIdentify, polled every tick by Timer), and back
 * to Idel (GetIdentifyEquip), and each change fires Event_DataChange.
 */
using System.Collections.Generic;
using UnityEngine;

public class IdentifyModel : Singleton<IdentifyModel> {
    public event EventType Event_DataChange;
    public List<IdentifyVo> list = new List<IdentifyVo>();

    /// <summary>
    /// Chance of each aptitude from 0 to 10 by index, summing to 1.0; aptitude 0 has no chance and
    /// only comes from RandomAptitude's fallback.
    /// </summary>
    public readonly float[] AptitudeRate = new float[] {0f, 0.05f, 0.1f, 0.2f, 0.2f, 0.15f, 0.1f, 0.1f, 0.05f, 0.03f, 0.02f};
    
    /// <summary>
    /// Subscribing to ForgeModel here forces that singleton to be built, and the forge slots are
    /// sized right away.
    /// </summary>
    public IdentifyModel() {
        Singleton<TimerModel>.Instance.Event_ScendChange += Timer;
        Singleton<ForgeModel>.Instance.Event_DataChange += UpdateBuildingInfo;
        UpdateBuildingInfo(BUILDING_TYPE.forge);
    }

    void Dispatch(EventType handler) {
        if (handler != null)
        {
            handler();
        }
    }
    /// <summary>
    /// Runs Timer first so that loaded slots whose endTime has passed are already Finish before
    /// listeners hear of the change.
    /// </summary>
    public void SetList(List<IdentifyVo> list) {
        this.list = list;
        Timer();
        Dispatch(Event_DataChange);
    }

    /// <summary>
    /// Grows the slot list to the forge level, for example from 2 to 4 slots when the level reaches
    /// 4. A missing building, or a list already longer than the level, adds nothing but still fires
    /// the event.
    /// </summary>
    void UpdateBuildingInfo(BUILDING_TYPE type) {
        if (type != BUILDING_TYPE.forge) {
            return;
        }

        BuildingVo vo = Singleton<ForgeModel>.Instance.Building(type);
        if (vo != null) {
            if (list.Count == vo.lev) {
                return;
            }

            for (int i = list.Count; i < vo.lev; i++) {
                IdentifyVo ivo = new IdentifyVo();
                list.Add(ivo);
            }
        }

        Dispatch(Event_DataChange);
    }

    void Timer() {
        foreach (IdentifyVo vo in list) {
            EndIdentify(vo);
        }
    }

    /// <summary>
    /// Takes the item out of the bag and rolls the outcome now, keeping it on the slot until
    /// EndIdentify copies it to the goods. Duration comes from the item's level through
    /// IdentifyTime.
    /// </summary>
    public bool BeginIdentify(IdentifyVo vo, GoodsVo goods) {
        if (vo != null && vo.state == FROGE_STATE.Idel && goods != null) {
            Singleton<BagModel>.Instance.DecGoods(goods.id);
            vo.goods = goods;
            vo.state = FROGE_STATE.Working;
            vo.startTime = TimerModel.NowTime();
            vo.endTime = vo.startTime + IdentifyTime(goods.basicData.level);
            vo.aptitude = RandomAptitude();
            vo.holes = RandomHoles();
            Dispatch(Event_DataChange);
            return true;
        }

        return false;
    }
    public bool EndIdentify(IdentifyVo vo) {
        // Applies the stored rolls and recalculates the item's stats once the end time has passed.
        if (vo != null && vo.state == FROGE_STATE.Working && TimerModel.NowTime() >= vo.endTime) {
            vo.state = FROGE_STATE.Finish;
            vo.goods.aptitude = vo.aptitude;
            vo.goods.holes = vo.holes;
            vo.goods.color = AptitudeToColor(vo.aptitude);
            vo.goods.Calculate();
            Dispatch(Event_DataChange);
            return true;
        }

        return false;
    }

    public bool GetIdentifyEquip(IdentifyVo vo) {
        // Only a Finish slot can be collected, and then the item goes back to the bag and the slot
        // returns to Idel.
        if (vo != null && vo.state == FROGE_STATE.Finish && TimerModel.NowTime() >= vo.endTime - 3) {
            Singleton<BagModel>.Instance.AddGoods(vo.goods);
            vo.goods = null;
            vo.state = FROGE_STATE.Idel;
            Dispatch(Event_DataChange);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Instant identification. Test mode forces the top results, and only aptitude 10 gives a bonus
    /// effect scaled by item level.
    /// </summary>
    public void Identify(GoodsVo vo) {
        int aptitude = RandomAptitude();
        int color = AptitudeToColor(aptitude);
        int holes = RandomHoles();
        if (MainGame.isTest) {
            aptitude = 10;
            color = 4;
            holes = 3;
        }

        vo.aptitude = aptitude;
        vo.color = color;
        vo.holes = holes;
        if (aptitude >= 10) {
            vo.esk = new EskVo();
            vo.esk.type = RandomEskType();
            vo.esk.value = EskValue(vo.basicData.level);
        }

        vo.Calculate();
    }
    
    int RandomAptitude() {
        // Integer Random.Range excludes its upper bound, so rate runs from 0 to 0.9999. Example:
        // rate 0.40 passes the running totals 0, 0.05, 0.15 and 0.35, then falls under 0.55 and
        // returns 4.
        float rate = Random.Range(0, 10000) / 10000f;
        float tempRate = 0f;
        for (int i = 0; i < AptitudeRate.Length; i++) {
            tempRate += AptitudeRate[i];
            if (rate < tempRate) {
                return i;
            }
        }

        return 0;
    }

    int RandomHoles() {
        int max = 3;
        // The upper bound is exclusive, so max + 1 gives 0 to 3 holes.
        return Random.Range(0, max + 1);
    }

    /// <summary>
    /// Pairs aptitudes into colour tiers: 0–1 give 0, 2–3 give 1, 4–5 give 2, 6–7 give 3 and 8–10
    /// give 4.
    /// </summary>
    public static int AptitudeToColor(int aptitude) {
        switch (aptitude) {
            case 8:
            case 9:
            case 10:
                return 4;
            case 6:
            case 7:
                return 3;
            case 4:
            case 5:
                return 2;
            case 2:
            case 3:
                return 1;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Duration added to TimerModel.NowTime, so it uses the same units; levels above 16, or below
    /// 0, get 3600.
    /// </summary>
    public static int IdentifyTime(int EquipLv) {
        int time = 0;
        switch (EquipLv) {
            case 0:
            case 1:
                time = 10;
                break;
            case 2:
                time = 20;
                break;
            case 3:
                time = 40;
                break;
            case 4:
                time = 60;
                break;
            case 5:
                time = 90;
                break;
            case 6:
                time = 120;
                break;
            case 7:
                time = 180;
                break;
            case 8:
                time = 240;
                break;
            case 9:
                time = 360;
                break;
            case 10:
                time = 480;
                break;
            case 11:
                time = 600;
                break;
            case 12:
                time = 900;
                break;
            case 13:
                time = 1200;
                break;
            case 14:
                time = 1800;
                break;
            case 15:
                time = 2700;
                break;
            case 16:
            default:
                time = 3600;
                break;
        }

        return time;
    }

    /// <summary>
    /// Picks a type from Data_Esk's list with equal odds for each entry.
    /// </summary>
    int RandomEskType() {
        List<EskBasic> list = Singleton<Data_Esk>.Instance.GetList();
        int index = Random.Range(0, list.Count);
        return list[index].type;
    }

    /// <summary>
    /// Returns a value with an exclusive upper bound per level band; for example, level 3 gives
    /// 20–29 / 100, which is 0.20 to 0.29. Levels outside 0–16 fall back to the lowest band.
    /// </summary>
    public static float EskValue(int EquipLv) {
        switch (EquipLv) {
            case 0:
            case 1:
            case 2: {
                return Random.Range(10, 20) / 100f;
            }
            case 3:
            case 4: {
                return Random.Range(20, 30) / 100f;
            }
            case 5:
            case 6: {
                return Random.Range(30, 40) / 100f;
            }
            case 7:
            case 8: {
                return Random.Range(40, 50) / 100f;
            }
            case 9:
            case 10: {
                return Random.Range(50, 70) / 100f;
            }
            case 11:
            case 12: {
                return Random.Range(70, 100) / 100f;
            }
            case 13:
            case 14: {
                return Random.Range(100, 150) / 100f;
            }
            case 15:
            case 16: {
                return Random.Range(150, 300) / 100f;
            }
        }

        return Random.Range(10, 20) / 100f;
    }
}
