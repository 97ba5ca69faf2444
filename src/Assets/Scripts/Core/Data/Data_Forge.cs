/// <summary>
/// 锻造
/// </summary>
public class Data_Forge : Singleton<Data_Forge>
{
    public Data_Forge()
    {
    }

    /// <summary>
    /// 资质略缩值
    /// </summary>
    public static float Aptitude_Value(int aptitude)
    {
        // Example: aptitude 10 gives 2.0.
        return aptitude * 0.2f;
    }

    /// <summary>
    /// 品质略缩值
    /// </summary>
    public static float Quality_Value(int quality)
    {
        // Example: quality 5 gives 1.5.
        return quality * 0.3f;
    }

    /// <summary>
    /// 强化略缩值
    /// </summary>
    public static float Stren_Value(int stren)
    {
        // Example: strength 4 gives 0.6.
        return stren * 0.15f;
    }

}
