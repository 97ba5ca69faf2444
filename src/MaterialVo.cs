/*
 * Material stack; the constructor looks up its definition and falls back to a blank MaterialBasic,
 * so basic is set.
 */
using UnityEngine;

public class MaterialVo
{
    public int id;
    public int num;
    public MaterialBasic basic;

    public MaterialVo(int _id, int _num)
    {
        id = _id;
        num = _num;
        basic = Singleton<Data_Material>.Instance.Get(id);
        if (basic == null)
            basic = new MaterialBasic();
    }
}
