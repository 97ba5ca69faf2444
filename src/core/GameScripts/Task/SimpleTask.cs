/*
 * Shows the main-line task's kill progress in a collapsible panel. On a full list change, it picks
 * the first MainTask in TaskModel.list. Single task changes redraw only when they concern that
 * same task id.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SimpleTask : MonoBehaviour
{
    public Text msg;
    public GameObject content;
    TaskModel model = Singleton<TaskModel>.Instance;
    TaskVo tVo;
    void Start()
    {
        // Subscribed in Start and removed only in OnDestroy, so updates keep arriving while the
        // panel is collapsed.
        model.Event_DataChange += UpdateTaskList;
        model.Event_TaskChange += UpdateTaskVo;
    }

    void OnDestroy()
    {
        model.Event_DataChange -= UpdateTaskList;
        model.Event_TaskChange -= UpdateTaskVo;
    }

    public void OnClickPic()
    {
        if (content.activeInHierarchy)
        {
            content.SetActive(false);
            return;
        }

        content.SetActive(true);
    }

    void UpdateTaskList()
    {
        List<TaskVo> list = model.list;
        if (list == null) { return; }
        foreach (TaskVo vo in list)
        {
            if (vo.basic.type == TASK_TYPE.MainTask)//主线
            {
                tVo = vo;
                UpdateTaskVo(vo);
                break;
            }
        }
    }

    void UpdateTaskVo(TaskVo vo)
    {
        if (tVo != null && tVo.basic.id == vo.basic.id)
        {
            // Only the first condition is shown: the description, the monster name from condid,
            // then killnum/condnum in yellow, for example 3/10.
            TaskCondition condData = vo.condList[0];
            msg.text = vo.basic.describe + Singleton<Data_Monster>.Instance.GetName(condData.basic.condid) + " <color='#FFFF00'>(" + condData.killnum + "/" + condData.basic.condnum + ")</color>";
        }
    }

    

}
