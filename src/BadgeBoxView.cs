/*
 * Runs the badge box panel, showing how many box keys the material bag holds and forwarding the
 * open and preview buttons to other models. While the panel is enabled it listens to the bag's
 * change event so the key count stays current. The advanced box section is shown or hidden from
 * the unlock flag in `OpenModel`, and the advanced open handlers refuse to act with an alert while
 * that flag is false.
 */
using UnityEngine;
using UnityEngine.UI;


public class BadgeBoxView : MonoBehaviour
{
    public Text keynumTxt;
    public Text tipTxt;
    public GameObject bigBox;
    private void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {
        tipTxt.text = "“远古秘境”开启离线挂机后解锁高级徽章宝箱";
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so a hidden panel gets no bag updates; both
        // sides must stay paired or the handler stacks up across enable cycles.
        Singleton<BagModel>.Instance.materialBag.Event_DataChange += MaterialChange;
        // Fills the count at once, so it is right when the panel appears rather than after the
        // next bag change.
        MaterialChange();
        // The flag is read only on enable, so an unlock while the panel is open shows up after the
        // next enable.
        bigBox.SetActive(Singleton<OpenModel>.Instance.bigBoxIsOpen);
    }

    void OnDisable()
    {
        Singleton<BagModel>.Instance.materialBag.Event_DataChange -= MaterialChange;
    }

    private void MaterialChange()
    {
        // Shows the bag's count of the material `BadgeBoxModel.BOXKEY` after a fixed label.
        keynumTxt.text = "数量 " + Singleton<BagModel>.Instance.materialBag.GetMaterialCount(BadgeBoxModel.BOXKEY);
    }

    void OnDestroy()
    {

    }

    /// <summary>
    /// 更新界面
    /// </summary>
    private void UpdateView()
    {
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    private void CloseView()
    {
        gameObject.SetActive(false);
    }
    /// <summary>
    /// 开启宝箱
    /// </summary>
    public void OpenBox()
    {
        Singleton<BadgeBoxModel>.Instance.OpenBox();
    }
    /// <summary>
    /// 开启宝箱x10
    /// </summary>
    public void OpenBox10()
    {
        Singleton<BadgeBoxModel>.Instance.OpenBoxNums();
    }
    /// <summary>
    /// 开启高级宝箱
    /// </summary>
    public void OpenBigBox()
    {
        // OpenBigBox10 makes the same check, and both show the alert instead of calling the model.
        if (!Singleton<OpenModel>.Instance.bigBoxIsOpen)
        {
            Alert.Instance.Show("“远古秘境”开启离线挂机后解锁", "确定", null);
            return;
        }
        Singleton<BadgeBoxModel>.Instance.OpenBigBox();
    }
    /// <summary>
    /// 开启高级宝箱x10
    /// </summary>
    public void OpenBigBox10()
    {
        if (!Singleton<OpenModel>.Instance.bigBoxIsOpen)
        {
            Alert.Instance.Show("“远古秘境”开启离线挂机后解锁", "确定", null);
            return;
        }
        Singleton<BadgeBoxModel>.Instance.OpenBigBoxNums();
    }
    /// <summary>
    /// 预览奖励
    /// </summary>
    public void PreviewBox()
    {
        // The preview view may be unassigned; the same view is opened with 1 here and 2 in
        // PreviewBigBox.
        if (GameView.Instance.boxPreview != null)
        {
            GameView.Instance.boxPreview.OpenView(1);

        }
    }
    /// <summary>
    /// 预览奖励
    /// </summary>
    public void PreviewBigBox()
    {
        if (GameView.Instance.boxPreview != null)
        {
            GameView.Instance.boxPreview.OpenView(2);

        }
    }
}
