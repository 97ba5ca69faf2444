/*
 * A hero picker panel. OpenView activates it and builds one SelectHeroItem per hero in
 * HeroModel.list. When noTeam is true, heroes with a nonzero teamNum are skipped. Each item's
 * click is routed to SelectHero, which passes the hero to this view's Event_SelectItem and then
 * hides the panel. Hiding clears both the listeners and the cells, so callers must subscribe again
 * each time the panel is opened.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectHeroView : MonoBehaviour
{
    private HeroModel model = Singleton<HeroModel>.Instance;
    public static SelectHeroView Instance;

    public GameObject typeContaniner;

    public event EventType<HeroVo> Event_SelectItem;
    CellList<SelectHeroItem> cellList = new CellList<SelectHeroItem>(ResourceType.Forge, "SelectHeroItem");
    private void Awake()
    {

    }

    /// <summary>
    /// 打开界面
    /// </summary> 
    public void OpenView(bool noTeam=true)
    {
        gameObject.SetActive(true);
        // Activation comes before the list build, so the cells are created under an active
        // container.
        UpdateItemList(noTeam);
    }

    private void OnDisable()
    {
        Event_SelectItem = null;
        cellList.Clear();
    }

    private void OnDestroy()
    {
        cellList.Dispose();
    }

    public void SelectHero(HeroVo vo)
    {
        if (this.Event_SelectItem != null)
        {
            this.Event_SelectItem(vo);
        }
        // Hiding here runs OnDisable, so listeners are removed right after the first selection is
        // delivered.
        gameObject.SetActive(false);
    }

    //更新物品列表
    private void UpdateItemList(bool noTeam=true)
    {
        cellList.Clear();
        for (int i = 0; i < model.list.Count; i++)
        {
            HeroVo heroData = model.list[i];
            // For example, with noTeam true, a hero with teamNum 2 is left out, while one with
            // teamNum 0 is listed.
            if (noTeam == true && heroData.teamNum != 0)
            {
                continue;
            }
            SelectHeroItem item = cellList.CreateItem(typeContaniner);
            item.Event_SelectItem += SelectHero;
            item.SetData(heroData);
        }
    }
}
