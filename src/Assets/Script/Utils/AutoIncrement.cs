/// <summary>
/// Holds a single static int, GoodsId, shared across the program and starting at 0.
/// </summary>
public class AutoIncrement
{
    public static int GoodsId;
}
