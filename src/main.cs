/*
 * Opens a Flurry session at start, logs a test event on every 300th frame, and ends the session
 * when the object is destroyed.
 */
using UnityEngine;

public class main : MonoBehaviour {
    private string FLURRY_API = "YOUR_FLURRY_API_KEY";

	void Start () {
        FlurryAgent.Instance.onStartSession(FLURRY_API);

	}

	// Update is called once per frame
    void Update() {
        if (Time.frameCount % 300 == 0) {
            FlurryAgent.Instance.logEvent("test update");
        }
	}

    void OnDestroy() {
        FlurryAgent.Instance.onEndSession();
    }
}
