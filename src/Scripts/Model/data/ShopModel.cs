/*
 * Shop level row and the state of one shop cell.
 */
using UnityEngine;

public class ShopBasic
{
    public int lev;

    public int num;

    public float award;

    public float speed;
}

public class ShopEquipVo
{
    public int price;
    public int aword = 0;
    public SHOP_CELLTYPE state = SHOP_CELLTYPE.empty;
    public GoodsVo goods;
    public void ClearData()
    {
        price = 0;
        aword = 0;
        state = SHOP_CELLTYPE.empty;
        goods = null;
    }

    /// <summary>
    /// Total gold of a sold cell: sale price plus the level bonus.
    /// </summary>
    public int Price()
    {
        return price + aword;
    }

    public int Pieces()
    {
        // Pieces come only from goods with aptitude 8 or more.
        if (goods != null && goods.aptitude >= 8)
            return goods.PiecesNum();
        else
            return 0;
    }
}
