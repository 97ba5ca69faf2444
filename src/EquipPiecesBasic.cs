/*
 * Plain data record holding a level and three counts, with no behaviour of its own.
 */
using UnityEngine;

public class EquipPiecesBasic
{
    public int level;
    public int a8num;
    public int a9num;
    public int a10num;
}
