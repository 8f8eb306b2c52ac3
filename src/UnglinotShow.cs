using UnityEngine;

public class UnglinotShow : MonoBehaviour {

	public GameObject Ungli;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player1")
		{
				// This hides the hint that UngliImages showed, when Player1 reaches this trigger.
				Ungli.SetActive(false);

		}
	}
}
