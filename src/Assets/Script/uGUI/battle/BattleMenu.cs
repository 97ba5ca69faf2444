/*
 * Button handlers. Home moves the home view last among its siblings, so it draws on top.
 */
using UnityEngine;

public class BattleMenu : MonoBehaviour
{

    public void OnClickHome()
    {

        GameView.Instance.homeView.transform.SetAsLastSibling();
    }


    public void OnClickBag()
    {
    }

    public void OnClickReport()
    {
    }
}
