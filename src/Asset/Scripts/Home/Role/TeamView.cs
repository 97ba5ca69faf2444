/*
 * Shows the three team slots from AdventureModel.heroList, placing each member's model and setting
 * a label per slot for the hero being placed. The view redraws whenever the adventure data changes
 * while it is enabled. A slot click asks HeroModel to put the hero there, or to remove it if that
 * slot already holds this hero.
 */
using UnityEngine;
using UnityEngine.UI;

public class TeamView : MonoBehaviour {

    public GameObject roleBox;
    private AdventureModel model = Singleton<AdventureModel>.Instance;

    GameObject[] roleList = new GameObject[3];
    public Text[] lableList = new Text[3];
    HeroVo vo;


    // Use this for initialization
    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnEnable()
    {
        model.Event_DataChange += UpdateView;
    }


    private void OnDisable()
    {
        model.Event_DataChange -= UpdateView;
    }

    private void UpdateView()
    {
        // The previous models are destroyed first, so a redraw never stacks duplicates.
        for (int i=0;i< roleList.Length; i++) {
            if (roleList[i] != null)
            {
                Destroy(roleList[i]);
                roleList[i] = null;
            }
        }

        for (int i=0;i< model.heroList.Length; i++)
        {
            if (model.heroList[i] != null)
            {
                // Slots are spaced 190 apart from right to left, giving x values of 208, 18 and
                // -172 for slots 0, 1 and 2. heroList is indexed into the three-element roleList,
                // so it must not hold more than three entries.
                roleList[i]= CreateRole(model.heroList[i].basic.bodyid, 208 - i * 190, -110);
                // The label tells apart the slot that already holds this hero, a slot held by
                // another hero, and an empty slot.
                if (model.heroList[i] == vo)
                {
                    lableList[i].text = "离队";
                }
                else
                {
                    lableList[i].text = "替换";
                }
            }
            else
            {
                lableList[i].text = "加入";
            }
             
        }
    }

    GameObject CreateRole(string name, float x,float y)
    {
        GameObject role = Singleton<ResourceManager>.Instance.Load(ResourceType.Role, name, roleBox);
        role.transform.localPosition = new Vector3(x, y);
        role.transform.Find("Hp").gameObject.SetActive(false);
        return role;
    }
    public void OpenView(HeroVo vo)
    {
        gameObject.SetActive(true);
        this.vo = vo;
        UpdateView();
    }

    /// <summary>
    /// pos is 1-based, so pos 1 checks heroList[0]. Clicking the hero's own slot sends 0, 0. Any
    /// other slot sends 1 and the position.
    /// </summary>
    public void OnClickAddRole(int pos)
    {
        if (model.heroList[pos - 1] == vo)
        {
            Singleton<HeroModel>.Instance.HeroJoinToTeam(vo, 0, 0);
        }
        else
        {
            Singleton<HeroModel>.Instance.HeroJoinToTeam(vo, 1, pos);
        }
    }
}
