using UnityEngine;

public class UngliImages : MonoBehaviour {

	public GameObject Ungli;

	// Use this for initialization
	void Start () {
		Ungli.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player1")
		{
			// On LevelStart 0, the game pauses two seconds of game time after the hint appears.
			Ungli.SetActive(true);
			if(PlayerPrefs.GetInt("LevelStart") == 0)
			{
				// ruko is called by name, so renaming it breaks this call.
				Invoke("ruko",2f);
			}
		}
	}
	public void ruko()
	{
		Time.timeScale = 0;
	}
}
