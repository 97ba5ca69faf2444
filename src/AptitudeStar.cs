/*
 * Shows a rating as a row of stars. SetStar brings one of five colored star objects to the front
 * of its siblings and sets a mask's width so that only the requested number of stars shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class AptitudeStar : MonoBehaviour {

    public GameObject starColor_1;
    public GameObject starColor_2;
    public GameObject starColor_3;
    public GameObject starColor_4;
    public GameObject starColor_5;

    public RectTransform starMask;

    public void SetStar(int num) {

        // Values 2–3 pick color 2, 4–5 color 3, 6–7 color 4 and 8–10 color 5. Any other value,
        // including 0, 1 and values above 10, falls back to color 1.
        switch (num) {
            case 2:
            case 3:
                starColor_2.transform.SetAsLastSibling();
                break;
            case 4:
            case 5:
                starColor_3.transform.SetAsLastSibling();
                break;
            case 6:
            case 7:
                starColor_4.transform.SetAsLastSibling();
                break;
            case 8:
            case 9:
            case 10:
                starColor_5.transform.SetAsLastSibling();
                break;
            default:
                starColor_1.transform.SetAsLastSibling();
                break;
        }
        // The mask width is 31 per star at a fixed height of 32. For example, num 4 gives a width
        // of 124.
        starMask.sizeDelta = new Vector2(31 * num, 32f);
    }

    public void SetEnable(bool value) {
        this.gameObject.SetActive(value);
    }

}
