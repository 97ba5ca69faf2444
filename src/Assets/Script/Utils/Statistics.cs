/// <summary>
/// Holds static double counters shared program-wide, grouped by name prefix such as make, magic,
/// shop, box, badge and order. Each starts at 0.
/// </summary>
public class Statistics
{
    public static double makeNs1;
    public static double makeNs2;
    public static double makeNs3;

    public static double magicNs1;
    public static double magicNs2;
    public static double magicNs3;
    public static double magicNs4;


    public static double shopGs;
    public static double shopEs;

    public static double boxTs;
    public static double bigboxTs;

    public static double badgePc;
    public static double badgeLv;

    public static double pieces;

    public static double artifactLv;//神器死亡关卡
    public static double killBoss;   //击杀boss数量

    public static double orderNs;   
    public static double orderGs;   
    public static double orderPs;  
}
