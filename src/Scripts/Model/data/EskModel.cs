/*
 * Pairs a type with a value and looks up that type's table row only when first needed.
 */
using UnityEngine;


public class EskBasic
{
    public int type;
    public string name;
    public int icon;
    public int[] ids;
}


public class EskVo
{
    public int type;
    public float value;
    private EskBasic _basic;
    public EskBasic basic
    {
        // Cached after the first lookup; a missing row gives an empty EskBasic, so basic is never
        // null.
        get
        {
            if (_basic == null)
                _basic = Singleton<Data_Esk>.Instance.Get(type);
            if (_basic == null)
                _basic = new EskBasic() ;
            return _basic;
        }
    }
}
