/*
 * Builds the saved level: Awake reads its index, then Start spawns a car at that level's start
 * point and leaves only the matching start, end and environment objects active.
 */
using UnityEngine;

public class LevelStart : MonoBehaviour
{
    public GameObject[] Env;
    public GameObject[] startLevel;
    public GameObject[] endLevel;
    public GameObject[] Cars;
    int index;
    int items;
    private void Awake()
    {
        // A missing key yields 0, the first level.
        index = PlayerPrefs.GetInt("LevelStart");
    }
    // Start is called before the first frame update
    void Start()
    {
        // One index picks from startLevel, endLevel and Env, so all three arrays must share the
        // same level order and length.
        Instantiate(Cars[items], startLevel[index].transform.position, startLevel[index].transform.rotation);

        foreach (GameObject start in startLevel)
        {
            start.SetActive(false);
        }
        startLevel[index].SetActive(true);

        foreach(GameObject end in endLevel)
        {
            end.SetActive(false);
        }
        endLevel[index].SetActive(true);

        foreach(GameObject env in Env)
        {
            env.SetActive(false);
        }
        Env[index].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
