/*
 * Picks bag items that suit a given view: each VIEW_TYPE case skips goods that fail its conditions
 * and adds the rest. A view type with no case therefore returns the whole bag. Most cases also
 * keep only goods whose type is not after Weapon5 in GOODS_TYPE order. The second overload leaves
 * the choice to BagModel by goods type.
 */
using System.Collections.Generic;
using UnityEngine;


public class SelectEquipModel : Singleton<SelectEquipModel>
{
    public List<GoodsVo> SelectEquipData(VIEW_TYPE viewType, int type = 0, int subtype = 0)
    {
        List<GoodsVo> list = new List<GoodsVo>();

        foreach (GoodsVo vo in Singleton<BagModel>.Instance.list)
        {
            switch (viewType)
            {
                case VIEW_TYPE.Identify:
                    // Identify takes only items with aptitude 0; every later view requires a
                    // nonzero aptitude.
                    if (vo.aptitude > 0)
                        continue;
                    if (vo.basicData.type > GOODS_TYPE.Weapon5)
                        continue;
                    break;
                case VIEW_TYPE.Enchant:
                    // Enchant wants items with no enchantments yet, while Recast below wants items
                    // that already have some.
                    if (vo.aptitude == 0 || vo.enchatList.Count > 0)
                        continue;
                    if (vo.basicData.type > GOODS_TYPE.Weapon5)
                        continue;
                    break;
                case VIEW_TYPE.Recast:
                    if (vo.aptitude == 0 || vo.enchatList.Count == 0)
                        continue;
                    if (vo.basicData.type > GOODS_TYPE.Weapon5)
                        continue;
                    break;
                case VIEW_TYPE.Stren:
                    if (vo.aptitude == 0 || vo.stren >= StrenModel.MAX_STREN)
                        continue;
                    if (vo.basicData.type > GOODS_TYPE.Weapon5)
                        continue;
                    break;
                // StrenT0 lists unstrengthened items whose type exactly equals the passed type;
                // StrenT1 lists items already strengthened.
                case VIEW_TYPE.StrenT0:
                    if (vo.aptitude == 0 || vo.stren > 0)
                        continue;
                    if (vo.basicData.type != (GOODS_TYPE)type)
                        continue;
                    break;
                case VIEW_TYPE.StrenT1:
                    if (vo.aptitude == 0 || vo.stren == 0)
                        continue;
                    if (vo.basicData.type > GOODS_TYPE.Weapon5)
                        continue;
                    break;
                case VIEW_TYPE.Shop:
                    // The shop view ignores type and only drops locked goods.
                    if (vo.locked > 0)
                        continue;
                    break;
            }

            list.Add(vo);
        }
        return list;
    }

    public List<GoodsVo> SelectEquipData(GOODS_TYPE type)
    {
        return Singleton<BagModel>.Instance.GetGoodsByType(type);
    }
}
