/// <summary>
/// Two data holders for buff effects: BuffIconVo pairs an icon number with the turns left, for
/// display, and BuffVo carries a buff's id, text, type and duration on top of the stat values it
/// inherits from BasicAtt.
/// </summary>
public class BuffIconVo
{
    public int icon;
    public int turns;

    public BuffIconVo(int icon, int turns)
    {
        this.icon = icon;
        this.turns = turns;
    }
}

public class BuffVo : BasicAtt
{
    public int id;                          //效果编号
    public string name;            //效果名称
    public string describe;       //说明、描述
    public int icon;                        //效果图标
    public BUFF_TYPE buffType;     //效果类型
    public int turns;                       //持续回合数

    /// <summary>
    /// Builds a new BuffVo: AddValue(vo) brings over the inherited numeric fields, then each of its
    /// own fields is assigned; since turns is a plain int, counting down the copy's turns leaves
    /// the source's turns unchanged.
    /// </summary>
    public static BuffVo Copy(BuffVo vo)
    {
        BuffVo newVo = new BuffVo();
        newVo.AddValue(vo); //数值字段
        newVo.id = vo.id;
        newVo.name = vo.name;
        newVo.describe = vo.describe;
        newVo.icon = vo.icon;
        newVo.buffType = vo.buffType;
        newVo.turns = vo.turns;
        return newVo;
    }
}
