/*
 * Shows the player's remaining V points and ad points from VipModel and refreshes them whenever
 * VipModel.event_update fires while the view is enabled. Gift purchases are forwarded by type to
 * VipModel.BuyGift.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// V点 礼包界面
/// </summary>
public class VdGiftView : MonoBehaviour
{
    public Text vdText;
    public Text QQtxt;

    private const string qqNum = "123456789";
    private void Awake()
    {  
        QQtxt.text = string.Format("如何获取V点？查看详情请加入QQ群：{0}", qqNum);
    }

    private void OnEnable()
    {
        // The view subscribes on enable and unsubscribes on disable, so a hidden view gets no
        // updates; SetData redraws the current values when it returns.
        VipModel.event_update += UpdateView;
        SetData();
    }

    private void OnDisable()
    {
        VipModel.event_update -= UpdateView;
    }

    public void OnClickGift(int type)
    {
        Singleton<VipModel>.Instance.BuyGift(type);
    }

    public void OnCopyQQ()
    {
        // Copies the same group number that Awake writes into the header text.
        ClipboardHelper.CopyToClipboard(qqNum);
        Alert.Instance.Show("成功复制号码到粘贴板！", "确定", null);
    } 

    private void UpdateView()
    {
        vdText.text = string.Format("剩余V点：{0}\n剩余广告点：{1}", Singleton<VipModel>.Instance.vd, Singleton<VipModel>.Instance.adp);
    }

    public void SetData()
    {
        UpdateView();
        gameObject.SetActive(true);
        gameObject.transform.SetAsLastSibling();
    }

    public static void Show()
    {
    }
}
