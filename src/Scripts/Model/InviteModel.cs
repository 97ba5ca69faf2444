/*
 * Holds static state for invitation rewards. Entering a key grants a one-time gem gift, and each
 * invited player reported in list earns gems, up to MAX_NUM in total, with iNum counting the
 * invitees already paid. Every grant notifies event_update listeners and saves at once.
 */
using UnityEngine;
using System.Runtime;
using System.Runtime.Serialization;

public class InviteModel : Singleton<InviteModel>
{
    public const int GOD_ID = 88;
    public static EventType event_update;
    public const int F_GEM = 100;
    public const int I_GEM = 100;
    public const int MAX_NUM =5;

    public static InviteVo[] list = null;

    public static string fKey = "";
    public static string iKey
    {
        // Generated from Config.RandKey2(5) on the first read while empty, then kept until it is
        // set.
        get
        {
            if(_iKey == "")
            {
                _iKey = Config.RandKey2(5);
            }
            return _iKey;
        }
        set
        {
            _iKey = value;
        }
    }
    private static string _iKey = "";

    public static int iNum = 0;
    

    public static void KeyGift(string key)
    {
        fKey = key;
        Currency.AddGemstone(F_GEM);
        MessageModel.Show(string.Format("成功领取{0}钻石", F_GEM));
        event_update?.Invoke();
        Singleton<SaveDataModel>.Instance.SaveNow();
    }

    public static void InviteList(InviteVo[] _list)
    {
        list = _list;
        event_update?.Invoke();
    }

    public static void Reward()
    {
        if (list == null)
            return;
        // Pays only invitees beyond iNum, capped so the total never passes MAX_NUM: with 7
        // invitees and iNum 2, nums drops from 5 to 3, giving 300 gems and leaving iNum at 5.
        int nums = list.Length - iNum;
        if (nums > 0 && iNum < MAX_NUM)
        {
            if (iNum + nums > MAX_NUM)
                nums = MAX_NUM - iNum;
            int gem = nums * I_GEM;
            Currency.AddGemstone(gem);
            MessageModel.Show(string.Format("成功领取{0}钻石", gem ));
            iNum += nums;
            event_update?.Invoke();
            Singleton<SaveDataModel>.Instance.SaveNow();
        }
    }
}


[DataContract]
public class InviteVo
{
    [DataMember]
    public string uskey;
    [DataMember]
    public string nickname;
}
