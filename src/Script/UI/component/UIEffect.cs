/*
 * For colour 4 or 5, shows the matching effect child and activates itself; any other colour hides
 * the whole effect.
 */
using UnityEngine;

public class UIEffect : MonoBehaviour {
	public GameObject color_4;
	public GameObject color_5;
	
	public void SetColor(int color){
		if(color == 4){
			color_4.SetActive(true);
			color_5.SetActive(false);
			gameObject.SetActive(true);
		}
		else
		if(color == 5){
			color_4.SetActive(false);
			color_5.SetActive(true);
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
}
