/*
 * Freezes the game when it starts, then each frame shows one of two instruction panels chosen by
 * the saved LevelStart value; OK resumes time and shows the map.
 */
using UnityEngine;

public class ViewInstructions : MonoBehaviour {

	// Use this for initialization
	public GameObject Pre;
	public GameObject Pes;
	public GameObject map;
	void Awake () {
		
	

	}
	
	void Start () {
		Time.timeScale = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Levels 0, 2, 7 and 9 show Pre; 1, 3 to 6 and 8 show Pes; any other value shows neither.
		if(PlayerPrefs.GetInt("LevelStart")==0)
		{
			Pre.SetActive(true);
		}
		if(PlayerPrefs.GetInt("LevelStart")==1)
		{
			Pes.SetActive(true);
		}	 
		if(PlayerPrefs.GetInt("LevelStart")==2)
		{
			Pre.SetActive(true);
		}
		if(PlayerPrefs.GetInt("LevelStart")==3)
		{
			Pes.SetActive(true);
		}
		if(PlayerPrefs.GetInt("LevelStart")==4)
		{
			Pes.SetActive(true);
		}
		if(PlayerPrefs.GetInt("LevelStart")==5)
		{
			Pes.SetActive(true);
		}
		if(PlayerPrefs.GetInt("LevelStart")==6)
		{
			Pes.SetActive(true);
		}
		if(PlayerPrefs.GetInt("LevelStart")==7)
		{
			Pre.SetActive(true);
		}
		if(PlayerPrefs.GetInt("LevelStart")==8)
		{
			Pes.SetActive(true);
		}
		if(PlayerPrefs.GetInt("LevelStart")==9)
		{
			Pre.SetActive(true);
		}
	}

	public void OK() 
	{
		Time.timeScale = 1;
		map.SetActive(true);
		// Destroying this object stops Update from re-enabling the panels.
		Destroy(this.gameObject);
	}
}
