/*
 * Raises an item's strengthening level by spending a stone, and moves a strengthening level from
 * one item to another through a timed transfer. The transfer in transVo goes through state 0
 * (idle), then 1 (running, with both items out of the bag until time), then 2 (done, waiting for
 * EndTrans to return them). OnTimer checks every second and calls CompleteTrans once the time is
 * reached.
 */
using UnityEngine;

public class StrenModel : Singleton<StrenModel>
{
    /// <summary>
    /// Highest strengthening level; SelectEquipModel hides items at this level from the strengthen
    /// view.
    /// </summary>
    public const int MAX_STREN = 10;
    public const int TRANS_TIME = 3600;
    public event EventType Event_DataChange;
    public event EventType Event_TransChange;
    public StrenTransVo transVo = new StrenTransVo();
    public StrenModel()
    {
        Singleton<TimerModel>.Instance.Event_ScendChange += OnTimer;
    }

    void OnTimer()
    {
        if(transVo.state == 1)
        {
            if(transVo.time <= TimerModel.NowTime())
            {
                CompleteTrans();
            }
        }
    }

    public bool Stren(GoodsVo vo)
    {
        if(vo != null)
        {
            int stren = vo.stren + 1;
            // The level data for the next step names the stone needed; missing data or a missing
            // stone fails with the stone message.
            StrenBasic basic = Singleton<Data_Stren>.Instance.Get(stren);
            if (basic != null && Singleton<BagModel>.Instance.materialBag.CheckMaterial(basic.stone, 1))
            {
                if (Singleton<BagModel>.Instance.list.Contains(vo))
                {
                    Singleton<BagModel>.Instance.materialBag.DecMaterial(basic.stone, 1);
                    vo.SetStren(stren);
                    Event_DataChange?.Invoke();
                    Singleton<BagModel>.Instance.UpdateGoodsVo(vo);
                    return true;
                }
                else
                {
                    MessageModel.Show("装备不在仓库里");
                }
            }
            else
            {
                MessageModel.Show("强化石数量不足");
            }

        }
        return false;
    }

    public bool StartTrans()
    {
        if (transVo == null)
            return false;
        // Only a target with no strengthening yet can receive a level, and only while no transfer
        // is running.
        if (transVo.fromVo != null && transVo.toVo != null && transVo.toVo.stren <= 0)
        {
            if(transVo.state == 0)
            {
                if(Singleton<BagModel>.Instance.list.Contains(transVo.fromVo) && Singleton<BagModel>.Instance.list.Contains(transVo.toVo))
                {
                    Singleton<BagModel>.Instance.DecGoods(transVo.fromVo.id);
                    Singleton<BagModel>.Instance.DecGoods(transVo.toVo.id);
                    // Both items leave the bag now and come back only through EndTrans.
                    transVo.time = TimerModel.NowTime() + TRANS_TIME;
                    transVo.state = 1;
                    Event_TransChange?.Invoke();
                    return true;
                }
            }
        }
        return false;
    }

    public bool EndTrans()
    {
        if(transVo.state == 2)
        {
            // Needs two free cells: with cellNum 20, a bag of 18 items passes (19 < 20) and a bag
            // of 19 is refused.
            if(Singleton<BagModel>.Instance.list.Count + 1 >= Singleton<BagModel>.Instance.cellNum)
            {
                BagModel.FullAlertTip();
                return false;
            }
            Singleton<BagModel>.Instance.AddGoods(transVo.fromVo);
            Singleton<BagModel>.Instance.AddGoods(transVo.toVo);
            transVo.state = 0;
            transVo.fromVo = null;
            transVo.toVo = null;
            Event_TransChange?.Invoke();
            return true;
        }
        return false;
    }

    public void CompleteTrans()
    {
        if(transVo.state == 1)
        {
            // The source's level moves to the target, and the source drops to 0.
            int per = transVo.fromVo.stren;
            transVo.fromVo.SetStren(0);
            transVo.toVo.SetStren(per);
            transVo.state = 2;
            Event_TransChange?.Invoke();
        }
    }

    public bool CheckComplteTrans()
    {
        if (transVo.state == 2)
        {
            return true;
        }
        return false;
    }

}
