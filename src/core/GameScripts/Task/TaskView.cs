/*
 * Lists main tasks in the first grid and daily tasks in the second, skipping any with a positive
 * hide value. Each tab's red dot lights when at least one shown item reports taskok. The view
 * redraws on TaskModel's change event while enabled. While the task-finish guide is active, it
 * reports guide step 2 to StoryModel on opening and step 4 on closing.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskView : MonoBehaviour
{
    public GameObject grid1;
    public GameObject grid2;
    public GameObject red1;
    public GameObject red2;
    CellList<TaskViewItem> cellList = new CellList<TaskViewItem>(ResourceType.Task, "TaskViewItem");
    CellList<TaskViewItem> dailyList = new CellList<TaskViewItem>(ResourceType.Task, "DailyTaskItem");
    TaskModel model = Singleton<TaskModel>.Instance;

    void Awake()
    {

    }

    void Start()
    {
    }

    void Update()
    {
    }

    void OnEnable()
    {
        model.Event_DataChange += UpdateView;
        UpdateView();
        GuideHelps(2);
    }

    void OnDisable()
    {
        model.Event_DataChange -= UpdateView;
        GuideHelps(4);
    }

    void OnDestroy()
    {
        cellList.Dispose();
        dailyList.Dispose();
    }

    void UpdateView()
    {
        bool isOk = false;

        cellList.Clear();
        foreach (TaskVo vo in model.list)
        {
            if (vo.basic.hide > 0) { continue; }

            GameObject go = grid1;

            TaskViewItem item = cellList.GetItem(go);
            item.SetData(vo);
            // The red dot is the OR of taskok over every visible item after SetData.
            isOk = isOk || item.taskok;
        }
        red1.SetActive(isOk);
        UpdateDaily();
    }

    void UpdateDaily()
    {
        bool isOk = false;

        dailyList.Clear();

        foreach (TaskVo vo in model.daily)
        {
            if (vo.basic.hide > 0) { continue; }

            GameObject go = grid2;
            TaskViewItem item = dailyList.GetItem(go);
            item.SetData(vo);
            isOk = isOk || item.taskok;
        }
        red2.SetActive(isOk);
    }

    void CloseView()
    {
        gameObject.SetActive(false);
    }

    void GuideHelps(int step)
    {
        // Outside the task-finish guide, opening and closing the view leaves guide progress
        // untouched.
        if (!Singleton<StoryModel>.Instance.IsGuiding(GUIDE_TYPE.taskFinishGuide))
        {
            return;
        }
        Singleton<StoryModel>.Instance.FinishStep(step);
    }
}
