/// <summary>
/// Holds static references to the four tip panels; CloseAllTips hides each one, so all four must be
/// assigned before it is called.
/// </summary>
public class TipsManager  {
	public static EquipTips equipTips;
	public static MaterialTips materialTips;
	public static SkillTips skillTips;
	public static BadgeTips badgeTips;

	public static void CloseAllTips(){
		equipTips.gameObject.SetActive(false);
		materialTips.gameObject.SetActive(false);
		skillTips.gameObject.SetActive(false);
		badgeTips.gameObject.SetActive(false);
	}
}
