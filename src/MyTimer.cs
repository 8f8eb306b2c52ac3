using UnityEngine;

/// <summary>
/// The level's timer: counts the level's played (scaled) time until the finish sets Complete, then
/// saves once, for level N = LevelStart + 1, its stars as "LvlNStars" and "UnlockN" = N.
/// </summary>
public class MyTimer : MonoBehaviour {

    public static bool Complete;

    float time;
    bool saved;
    // Played seconds within which three or two stars are earned; slower gets one.
    private float threeStars = 60;
    private float twoStars = 120;

    void Start ()
    {
        Complete = false;
    }

    void Update ()
    {
        if (!Complete)
        {
            time += Time.deltaTime;
        }
        else if (!saved)
        {
            int level = PlayerPrefs.GetInt("LevelStart") + 1;
            int stars = time <= threeStars ? 3 : time <= twoStars ? 2 : 1;
            PlayerPrefs.SetInt("Lvl" + level + "Stars", stars);
            PlayerPrefs.SetInt("Unlock" + level, level);
            saved = true;
        }
    }
}
