/*
 * Tracks the forge buildings: each building's level, the recipe lists that level opens, and a pool
 * of forging slots that move from empty to ready to making to complete. Init must run first so
 * that the slots and building entries exist, and the SetList overloads replace them with loaded
 * data. Each TimerModel tick calls Timer, which, for each of the four slot types, finishes any job
 * whose time has passed and starts the next ready one from that finish time. Level, recipe and job
 * start or finish changes go out through Event_DataChange, and queueing or collecting a finished
 * job goes out through Event_ForgeListChange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ForgeModel : Singleton<ForgeModel> {
    public event EventType<BUILDING_TYPE> Event_DataChange;
    
    public event EventType<BUILDING_TYPE> Event_ForgeListChange;
    /// <summary>
    /// Seconds of forging time that one gem buys in FastPrice.
    /// </summary>
    public const float FAST_TIME = 180f;
    /// <summary>
    /// Rebuilt by UpdateDataList; weapon fills list1 by replacing the reference, while list2, list3
    /// and the inLev lists are cleared and refilled in place, so a held reference to list1 goes
    /// stale after a rebuild.
    /// </summary>
    public List<ForgeEquipVo> list1 = new List<ForgeEquipVo>();
    public List<ForgeEquipVo> list2 = new List<ForgeEquipVo>();
    public List<ForgeEquipVo> list3 = new List<ForgeEquipVo>();
    public List<ForgeEquipVo> list1inLev = new List<ForgeEquipVo>();
    public List<ForgeEquipVo> list2inLev = new List<ForgeEquipVo>();
    public List<ForgeEquipVo> list3inLev = new List<ForgeEquipVo>();
    public List<ForgeMaterial> composeList = new List<ForgeMaterial>();
    /// <summary>
    /// The four slot types: Init creates slots only for these, and Timer only ticks these.
    /// </summary>
    public static BUILDING_TYPE[] tlist = new BUILDING_TYPE[4] {
        BUILDING_TYPE.weapon,
        BUILDING_TYPE.armor,
        BUILDING_TYPE.jewelry,
        BUILDING_TYPE.material
    };

    /// <summary>
    /// After Init, one entry per BUILDING_TYPE value; Building scans the list and returns the first
    /// match.
    /// </summary>
    public List<BuildingVo> building = new List<BuildingVo>();
    /// <summary>
    /// Forging slots, five per tlist type after Init; StopMake and GetGoods move a freed slot to
    /// the end, so later scans reach it after slots filled before it.
    /// </summary>
    public List<ForgingVo> makelist = new List<ForgingVo>();
    public List<BUILDING_TYPE> lockList = new List<BUILDING_TYPE>();

    /// <summary>
    /// Timer is hooked up when the singleton is built, so it can tick before Init; with an empty
    /// makelist each pass does nothing.
    /// </summary>
    public ForgeModel() {
        Singleton<TimerModel>.Instance.Event_ScendChange += Timer;
    }
    
    /// <summary>
    /// Creates 5 slots for each of the 4 tlist types (20 in all), then one building per enum value
    /// at level 1 for order and magic and 0 otherwise.
    /// </summary>
    public void Init() {
        int size = 5;
        foreach (BUILDING_TYPE type in tlist) {
            for (int i = 0; i < size; i++) {
                ForgingVo vo = new ForgingVo();
                vo.type = type;
                makelist.Add(vo);
            }
        }

        foreach (BUILDING_TYPE value in Enum.GetValues(typeof(BUILDING_TYPE))) {
            int defaultLv = 0;
            switch (value) {
                case BUILDING_TYPE.order:
                case BUILDING_TYPE.magic:
                    defaultLv = 1;
                    break;
            }

            BuildingVo vo = new BuildingVo(value, defaultLv);
            building.Add(vo);
            // Runs after Add so that Building(value) already finds the new entry; this also fires
            // Event_DataChange per type.
            UpdateDataList(value);
        }
    }

    /// <summary>
    /// An event with no subscribers is null, so it is checked before invoking.
    /// </summary>
    void Dispatch(EventType<BUILDING_TYPE> handler, BUILDING_TYPE type) {
        if (handler != null)
        {
            handler(type);
        }
    }
    /// <summary>
    /// Replaces the slot pool wholesale and notifies every type; recipe lists are not rebuilt here.
    /// </summary>
    public void SetList(List<ForgingVo> list) {
        makelist = list;
        foreach (BUILDING_TYPE value in Enum.GetValues(typeof(BUILDING_TYPE)))
        {
            Dispatch(Event_DataChange, value);
        }
    }
    /// <summary>
    /// Replaces the building levels and then rebuilds every type's recipes from them.
    /// </summary>
    public void SetList(List<BuildingVo> list) {
        building = list;
        foreach (BUILDING_TYPE value in Enum.GetValues(typeof(BUILDING_TYPE)))
        {
            UpdateDataList(value);
        }
    }

    /// <summary>
    /// Rebuilds one building's recipes from its level. Equipment lists are fetched with a level
    /// argument above the building (weapon lev+2, armor and jewelry lev+1) and then filtered into
    /// the inLev list. Materials pass lev+5 for enchant and lev+1 for gem and strengthen, with no
    /// filter. An unknown building returns without an event.
    /// </summary>
    public void UpdateDataList(BUILDING_TYPE type) {
        BuildingVo vo = Building(type);
        if (vo == null) {
            return;
        }

        switch (type) {
            case BUILDING_TYPE.weapon:
                list1 = Singleton<Data_Make>.Instance.GetList(GOODS_TYPE.weapon, vo.lev + 2);
                list1inLev.Clear();
                foreach (ForgeEquipVo data in list1) {
                    // Example: with building level 3, a level 4 weapon recipe stays in list1 but
                    // is left out of list1inLev.
                    if (data.lev <= vo.lev) {
                        list1inLev.Add(data);
                    }
                }

                break;
            case BUILDING_TYPE.armor:
                List<ForgeEquipVo> listHelmet = Singleton<Data_Make>.Instance.GetList(GOODS_TYPE.head, vo.lev + 1);
                List<ForgeEquipVo> listBody = Singleton<Data_Make>.Instance.GetList(GOODS_TYPE.body, vo.lev + 1);
                List<ForgeEquipVo> listLeg = Singleton<Data_Make>.Instance.GetList(GOODS_TYPE.leg, vo.lev + 1);
                list2.Clear();
                list2.AddRange(listHelmet);
                list2.AddRange(listBody);
                list2.AddRange(listLeg);
                list2inLev.Clear();
                foreach (ForgeEquipVo data in list2) {
                    if (data.lev <= vo.lev) {
                        list2inLev.Add(data);
                    }
                }

                break;
            case BUILDING_TYPE.jewelry:
                List<ForgeEquipVo> listNeck = Singleton<Data_Make>.Instance.GetList(GOODS_TYPE.neck, vo.lev + 1);
                List<ForgeEquipVo> listHand = Singleton<Data_Make>.Instance.GetList(GOODS_TYPE.hand, vo.lev + 1);
                list3.Clear();
                list3.AddRange(listNeck);
                list3.AddRange(listHand);
                list3inLev.Clear();
                foreach (ForgeEquipVo data in list3) {
                    if (data.lev <= vo.lev) {
                        list3inLev.Add(data);
                    }
                }

                break;
            case BUILDING_TYPE.material:
                List<ForgeMaterial> listEnchant =
                    Singleton<Data_MakeMaterial>.Instance.GetList(MaterialType.enchant, vo.lev + 5);
                List<ForgeMaterial> listGem = Singleton<Data_MakeMaterial>.Instance.GetList(MaterialType.gem, vo.lev + 1);
                List<ForgeMaterial> listStren =
                    Singleton<Data_MakeMaterial>.Instance.GetList(MaterialType.stren, vo.lev + 1);
                composeList.Clear();
                composeList.AddRange(listEnchant);
                composeList.AddRange(listGem);
                composeList.AddRange(listStren);
                break;
        }

        Dispatch(Event_DataChange, type);
    }

    public BuildingVo Building(BUILDING_TYPE type) {
        foreach (BuildingVo vo in building) {
            if (vo.type == type) {
                return vo;
            }
        }

        return null;
    }
    /// <summary>
    /// Returns 0 when no building of that type exists.
    /// </summary>
    public int BuildingLv(BUILDING_TYPE type) {
        BuildingVo vo = Building(type);
        if (vo != null) {
            return vo.lev;
        }
        return 0;
    }
    /// <summary>
    /// Checks every material before taking any, so a shortfall uses up nothing. Gold and all
    /// materials are then deducted and the level rises by one. Returns false when the building is
    /// missing, nextLvData is null, gold is short or a material is short.
    /// </summary>
    public bool UpdateBuilding(BUILDING_TYPE type) {
        BuildingVo vo = Building(type);
        if (vo == null) {
            return false;
        }

        if (vo.nextLvData != null && vo.nextLvData.gold <= Currency.gold) {
            StuffVo[] stuffList = vo.nextLvData.stuffList;
            bool have = true;
            if (stuffList != null) {
                foreach (StuffVo data in stuffList) {
                    if (!Singleton<BagModel>.Instance.materialBag.CheckMaterial(data.id, data.num)) {
                        have = false;
                        break;
                    }
                }
            }

            if (have) {
                Currency.DecGold(vo.nextLvData.gold);
                if (stuffList != null) {
                    foreach (StuffVo data in stuffList) {
                        Singleton<BagModel>.Instance.materialBag.DecMaterial(data.id, data.num);
                    }
                }

                UpLvBuilding(vo, 1);
                // Only a new level above 1 shows the success message, so going from 0 to 1 is
                // silent.
                if(vo.lev > 1) {
                    MessageModel.Show("升级成功！");
                }
                return true;
            }
        }
        // The same message covers missing gold and a null nextLvData, and it is silent at level 0
        // or 1.
        if (vo.lev > 1) {
            MessageModel.Show("升级失败，缺少升级材料！");
        }
        return false;
    }

    public void UpLvBuilding(BuildingVo vo, int addLv) {
        if (vo != null) {
            // UpdateDataList then fires Event_DataChange for this type; IdentifyModel listens to
            // it to add slots when the forge level rises.
            vo.UpLevel(addLv);
            UpdateDataList(vo.type);
        }
    }

    /// <summary>
    /// Set by Make and CheckMake during one Timer pass; Timer clears it per type and fires
    /// Event_DataChange only if it was set.
    /// </summary>
    bool makeStateChange;

    /// <summary>
    /// Queues a job in the first empty slot of the type, and equipment wins if both recipes are
    /// given. For equipment, the result is created and identified at once, so its aptitude, colour
    /// and holes are fixed when queued; tempVo keeps a copy that is not identified. With fast set,
    /// the slot is complete at once and reported to TaskModel; otherwise it waits as ready.
    /// </summary>
    public bool ReadyMake(BUILDING_TYPE type, ForgeEquipVo forgeGvo = null, ForgeMaterial forgeMvo = null,
                          bool fast = false) {
        ForgingVo data = GetEmpty(type);
        if (data == null) {
            return false;
        }

        if (forgeGvo != null) {
            data.forgeEquip = forgeGvo;
            data.forgeMaterial = null;
        } else if (forgeMvo != null) {
            data.forgeEquip = null;
            data.forgeMaterial = forgeMvo;
        } else {
            return false;
        }

        StuffVo[] stuffList = data.StuffList();
        bool have = true;
        foreach (StuffVo ivo in stuffList) {
            if (!Singleton<BagModel>.Instance.materialBag.CheckMaterial(ivo.id, ivo.num)) {
                have = false;
                break;
            }
        }

        // Materials are taken only after all of them have passed the check.
        if (have) {
            foreach (StuffVo ivo in stuffList) {
                Singleton<BagModel>.Instance.materialBag.DecMaterial(ivo.id, ivo.num);
            }

            if (forgeGvo != null) {
                GoodsVo vo = new GoodsVo(data.forgeEquip.id, 0);
                Singleton<IdentifyModel>.Instance.Identify(vo);
                data.gvo = vo;
                data.tempVo = new GoodsVo(data.forgeEquip.id, 0);
            } else if (forgeMvo != null) {
                MaterialVo vo = new MaterialVo(data.forgeMaterial.id, 1);
                data.mvo = vo;
            }

            if (fast) {
                data.state = ForgingState.complete;
                if (data.forgeEquip != null) {
                    Singleton<TaskModel>.Instance.MakeGoods(type, data.forgeEquip.id);
                } else if (data.forgeMaterial != null) {
                    Singleton<TaskModel>.Instance.MakeGoods(type, data.forgeMaterial.id);
                }
            } else {
                data.state = ForgingState.ready;
            }

            // If a job of this type is already making, the new one waits and only the list event
            // fires. Otherwise Make starts the first ready slot now; a fast job is complete, so
            // Make may find nothing to start.
            if (GetMaking(type) != null) {
                Dispatch(Event_ForgeListChange, type);
            } else {
                Make(type, TimerModel.NowTime());
                Dispatch(Event_DataChange, type);
            }

            return true;
        }

        return false;
    }
    ForgingVo GetEmpty(BUILDING_TYPE type) {
        foreach (ForgingVo data in makelist) {
            if (data.type == type && data.state == ForgingState.empty) {
                return data;
            }
        }

        return null;
    }
    public ForgingVo GetMaking(BUILDING_TYPE type) {
        foreach (ForgingVo data in makelist) {
            if (data.type == type && data.state == ForgingState.making) {
                return data;
            }
        }

        return null;
    }
    /// <summary>
    /// Starts at most one job per type. Example: startTime 1000 and NeedTime 300 give completeTime
    /// 1300.
    /// </summary>
    void Make(BUILDING_TYPE type, long startTime) {
        if (GetMaking(type) != null) {
            return;
        }

        foreach (ForgingVo data in makelist) {
            if (data.type == type && data.state == ForgingState.ready) {
                int time = data.NeedTime();
                data.completeTime = startTime + time;
                data.state = ForgingState.making;
                makeStateChange = true;
                break;
            }
        }
    }

    /// <summary>
    /// Chains jobs across long gaps between ticks. Example: at 1600, a job due at 1300 completes,
    /// and the next ready job starts from 1300 rather than 1600. If it takes 200 it is due at 1500,
    /// so the recursive call completes it too and starts a third one from 1500.
    /// </summary>
    void CheckMake(BUILDING_TYPE type, long nowTime) {
        ForgingVo vo = GetMaking(type);
        if (vo != null) {
            if (vo.completeTime <= nowTime) {
                makeStateChange = true;
                vo.state = ForgingState.complete;
                if (vo.forgeEquip != null) {
                    Singleton<TaskModel>.Instance.MakeGoods(type, vo.forgeEquip.id);
                } else if (vo.forgeMaterial != null) {
                    Singleton<TaskModel>.Instance.MakeGoods(type, vo.forgeMaterial.id);
                }

                Make(type, vo.completeTime);
                CheckMake(type, nowTime);
            }
        } else {
            // With nothing making, a waiting ready slot starts from now.
            Make(type, nowTime);
        }
    }

    /// <summary>
    /// Cancels a ready or making job and gives back its full materials. Slots that are empty or
    /// complete, or not in makelist, are left alone.
    /// </summary>
    public void StopMake(ForgingVo data) {
        bool haveMake = makelist.Contains(data);
        if (haveMake) {
            if (data.state == ForgingState.ready || data.state == ForgingState.making) {
                data.state = ForgingState.empty;
                StuffVo[] list = data.StuffList();
                if (list != null) {
                    foreach (StuffVo ivo in list) {
                        Singleton<BagModel>.Instance.materialBag.AddMaterial(ivo.id, ivo.num);
                    }
                }

                data.Clean();
                makelist.Remove(data);
                makelist.Add(data);

                Dispatch(Event_DataChange, data.type);
            }
        }
    }

    public void GetGoods(ForgingVo data) {
        bool haveMake = makelist.Contains(data);
        if (haveMake) {
            if (data.state == ForgingState.complete) {
                if (data.gvo != null) {
                    // A full bag shows the alert and leaves the slot complete, so the pickup can
                    // be tried again.
                    if (Singleton<BagModel>.Instance.IsFull) {
                        BagModel.FullAlertTip();
                        return;
                    }
                    Singleton<BagModel>.Instance.AddGoods(data.gvo);
                } else if (data.mvo != null) {
                    // Material output goes to the material bag without a fullness check.
                    Singleton<BagModel>.Instance.materialBag.AddMaterial(data.mvo.id, data.mvo.num);
                }

                data.Clean();
                makelist.Remove(data);
                makelist.Add(data);

                Dispatch(Event_ForgeListChange, data.type);
            }
        }
    }

    void Timer() {
        long nowTime = TimerModel.NowTime();
        // Each type is checked on its own, so an event fires only for types whose jobs changed.
        foreach (BUILDING_TYPE type in tlist) {
            makeStateChange = false;
            CheckMake(type, nowTime);
            if (makeStateChange) {
                Dispatch(Event_DataChange, type);
            }
        }
    }
    
    /// <summary>
    /// True if any slot of the type holds a finished job.
    /// </summary>
    public bool CheckComplete(BUILDING_TYPE type) {
        bool haveComp = false;
        foreach (ForgingVo vo in makelist) {
            if (vo.type == type) {
                if (vo.state == ForgingState.complete) {
                    haveComp = true;
                    break;
                }
            }
        }

        return haveComp;
    }

    /// <summary>
    /// The gem check runs when the player confirms, not when this is called. Gems are taken only if
    /// ReadyMake succeeds, so a full queue or missing materials cost nothing. With GemstoneNoTip
    /// set, the confirmation dialog is skipped.
    /// </summary>
    public void FastMake(BUILDING_TYPE type, ForgeEquipVo vo) {
        int price = FastPrice(vo.time);
		if(GameSetting.GemstoneNoTip){
			if(Currency.gemstone < price) {
				MessageModel.Show("钻石不足");
				return;
			}			
			bool fastMake = ReadyMake(type, vo, null, true);
			if(fastMake) {
				Currency.DecGemstone(price);
                SoundBase.Instance.PlaySound(SoundBase.Instance.forge);
			}
		}else{
		Alert.Instance.Event_OnClickOk += () => {
			if(Currency.gemstone < price) {
				MessageModel.Show("钻石不足");
				return;
			}
			
			bool fastMake = ReadyMake(type, vo, null, true);
			if(fastMake) {
				Currency.DecGemstone(price);
                SoundBase.Instance.PlaySound(SoundBase.Instance.forge);
			}
		};
		Alert.Instance.Show("加速立即打造完成该装备，需要" + price + "钻石，确定要打造吗？", "确定",
                            "取消");
		}
    }

    /// <summary>
    /// Same flow as the equipment overload, but it passes the material recipe to ReadyMake.
    /// </summary>
    public void FastMake(BUILDING_TYPE type, ForgeMaterial vo) {
        int price = FastPrice(vo.time);
		if(GameSetting.GemstoneNoTip){
			if(Currency.gemstone < price) {
				MessageModel.Show("钻石不足");
				return;
			}
			bool fastMake = ReadyMake(type, null, vo, true);
			if(fastMake) {
				Currency.DecGemstone(price);
                SoundBase.Instance.PlaySound(SoundBase.Instance.forge);
			}
		}else{
		Alert.Instance.Event_OnClickOk += () => {
			if(Currency.gemstone < price) {
				MessageModel.Show("钻石不足");
				return;
			}
			
			bool fastMake = ReadyMake(type, null, vo, true);
			if(fastMake) {
				Currency.DecGemstone(price);
                SoundBase.Instance.PlaySound(SoundBase.Instance.forge);
			}
		};
		Alert.Instance.Show("加速制造需要" + price + "钻石，确定要加速制造吗？", "确定", "取消");
		}
    }

    /// <summary>
    /// One gem per 180 seconds or part of it: 400 / 180 ≈ 2.22, which rounds up to 3, and a time of
    /// 0 costs 0.
    /// </summary>
    public int FastPrice(int time) {
        return Mathf.CeilToInt(time / FAST_TIME);
    }

    /// <summary>
    /// Pulls completeTime back by 3600 on every slot of the type, then runs Timer at once so due
    /// jobs complete and the next one starts. Ready slots get a new completeTime when Make starts
    /// them, so only the running job gains.
    /// </summary>
    public void FastMakeAD(BUILDING_TYPE type) {
        foreach (ForgingVo data in makelist) {
            if (data.type == type) {
                data.completeTime -= 3600;
            }
        }

        Timer();
    }
}
