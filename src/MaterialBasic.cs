/// <summary>
/// Definition record for one material kind, fetched by MaterialVo.
/// </summary>
public class MaterialBasic
{
    public int basic_id;
    public MaterialType type;
    public int icon;
    public int color;
    public string name;
    public string describe;
    public string production = "";
}
