/*
 * A label and buttons for the tower boss map. While active, the label shows
 * TowerBossModel.towerLevel and is refreshed on the model's change event. The two buttons ask the
 * model to start or to skip the current challenge.
 */
using UnityEngine;
using UnityEngine.UI;

public class TowerMapItem : MonoBehaviour {


    public Text msg;


    // Use this for initialization
    void Start () {
    
    }
	
    // Update is called once per frame
    void Update () {
    
    }

    void OnEnable()
    {
        Singleton<TowerBossModel>.Instance.Event_DataChange += DataChange;
        // The label is refreshed on enable, because change events raised while the object was
        // inactive were not received.
        UpdateView();
    }

    void OnDisable()
    {
        Singleton<TowerBossModel>.Instance.Event_DataChange -= DataChange;
      
    }

    void OnDestroy()
    {

    }


    private void DataChange()
    {
        UpdateView();
    }

    public void UpdateView()
    {
        msg.text = "恶魔深渊第" + Singleton<TowerBossModel>.Instance.towerLevel + "层";
    }

    public void OnClickBtn()
    {
        Singleton<TowerBossModel>.Instance.StartChallenge();
    }

    public void OnClickNext()
    {
        Singleton<TowerBossModel>.Instance.SkipChallenge();
    }


}
