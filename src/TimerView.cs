using UnityEngine;

public class TimerView : MonoBehaviour {

    private TimerModel model = Singleton<TimerModel>.Instance;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Advances the shared timer by frame time in seconds, only while this component is
        // enabled.
        model.Update(Time.deltaTime);
	
	}

}
