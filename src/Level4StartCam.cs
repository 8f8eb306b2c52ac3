using UnityEngine;

public class Level4StartCam : MonoBehaviour {

    public GameObject camAnim;
    public GameObject rccCam;
    private bool once;
    private float timer = 7;

	// Use this for initialization
	void Start ()
    {
        once = true;
	}
	
	// Update is called once per frame
	void Update ()
    {

        // After 7 seconds of scaled time, switches once from the intro animation camera to the
        // chase camera.
        timer -= Time.deltaTime;
        if (timer <= 0 && once)
        {
            camAnim.SetActive(false);
            rccCam.SetActive(true);
            once = false;
        }
	}
}
