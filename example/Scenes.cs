// The game's three scenes, built as their scene files would be: GameObjects with the game's own
// components, their public fields wired, and hidden panels inactive.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The constructor registers the object in Engine.Objects; position is set before the parent,
    /// so x, y, z stay its world position, and an inactive object also hides its children.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = new Vector3(x, y, z);
        g.transform.parent = parent == null ? null : parent.transform;
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Sets a public field by its name, for the numbered fields a loop fills; a name with no public
    /// field makes GetField return null and the call throw.
    /// </summary>
    static void Wire(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    public static void MainScene()
    {
        // Only Controls starts hidden.
        var menu = Obj("MainMenu").AddComponent<MainMenu>();
        menu.Controls = Obj("Controls", active: false);
        menu.Mute = Obj("Mute");
        menu.Unmute = Obj("Unmute");
        menu.Loading = Obj("Loading");
        Obj("AdsManager").AddComponent<AdsManager>();
    }

    public static void LevelSelectionScene()
    {
        var select = Obj("LevelSelection").AddComponent<LevelSelection>();
        select.Loading = Obj("Loading", active: false);
        // Level N gets LevelNStars = LevelNStar1 to LevelNStar3 and, from N = 2, LockN, so level 1
        // has no lock; ToArray makes the stars while level still holds this pass's value.
        for (int level = 1; level <= 10; level++)
        {
            Wire(select, "Level" + level + "Stars", Enumerable.Range(1, 3).Select(s => Obj("Level" + level + "Star" + s)).ToArray());
            if (level > 1) Wire(select, "Lock" + level, Obj("Lock" + level));
        }
    }

    public static void GamePlayScene()
    {
        var gm = Obj("GameManager").AddComponent<GameManager>();
        // Tagged MainCamera so Camera.main finds it; it sits at (0, 10, -20), tilted 20 degrees
        // about X.
        gm.rccCam = Obj("rccCam", tag: "MainCamera", y: 10, z: -20);
        gm.rccCam.transform.rotation = Quaternion.Euler(20, 0, 0);
        gm.rccCam.AddComponent<Camera>();
        gm.camAnim = Obj("camAnim", y: 30);
        gm.camAnim.AddComponent<Animation>();
        foreach (var button in new[] { "Drive", "Reverse", "Gas", "Brake", "Elevated", "Normals" }) Wire(gm, button, Obj(button));
        gm.finger = Obj("finger", active: false);
        gm.Paused = Obj("Paused", active: false);
        gm.rccCan = Obj("rccCan");
        gm.rccCan.AddComponent<Canvas>();
        gm.mapCam = Obj("mapCam", active: false, y: 100);
        gm.mapCam.AddComponent<CameraFollows>();
        gm.FillImage = Obj("FillImage");
        var bar = gm.FillImage.AddComponent<Slider>();
        // One fail panel and one complete panel serve every level's finish, the police and the
        // traffic script.
        var fail = Obj("FailPanel", active: false);
        var complete = Obj("CompletePanel", active: false);
        Obj("MyTimer").AddComponent<MyTimer>();

        // Level N (LevelStart N - 1) starts at x = 100 (N - 1) and ends 300 ahead of its start.
        var levels = Obj("LevelStart").AddComponent<LevelStart>();
        levels.Env = new GameObject[10];
        levels.startLevel = new GameObject[10];
        levels.endLevel = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            levels.Env[i] = Obj("Env" + (i + 1));
            levels.startLevel[i] = Obj("Start" + (i + 1), x: 100 * i);
            levels.endLevel[i] = Obj("End" + (i + 1), x: 100 * i, z: 300);
            levels.endLevel[i].AddComponent<Collider>();
            var finish = levels.endLevel[i].AddComponent<LevelComplete>();
            finish.CompletePanel = complete;
            finish.mapCam = gm.mapCam;
        }
        var car = Obj("Car", tag: "Player1");
        car.AddComponent<Collider>();
        var body = Obj("Body", car, tag: "Player");
        body.AddComponent<Collider>();
        body.AddComponent<Animator>();
        // A prefab, kept out of the scene.
        Engine.Objects.Remove(car);
        Engine.Objects.Remove(body);
        levels.Cars = new[] { car };

        // The chase levels' three police wait 20 behind the start; their route ends 60 ahead of it.
        gm.Police = new GameObject[12];
        // n numbers the police across level indices 0, 2, 7 and 9 (levels 1, 3, 8 and 10), filling
        // Police[0] to Police[11]; continue still runs k++ and n++.
        int n = 0;
        foreach (int level in new[] { 0, 2, 7, 9 })
        {
            for (int k = 0; k < 3; k++, n++)
            {
                // For index 2 the three sit at x 195, 200 and 205, z -20, under that level's Env,
                // and their route runs along x 200.
                var police = gm.Police[n] = Obj("Police" + (n + 1), levels.Env[level], x: 100 * level + 5 * (k - 1), z: -20);
                var route = police.AddComponent<WayPoints>();
                route.enabled = false;
                route.speed = 10;
                // Way4_20 is the first point of Police4; ToArray makes the points while n is still
                // this car's number.
                route.way = new[] { 20, 40, 60 }.Select(z => Obj("Way" + (n + 1) + "_" + z, levels.Env[level], x: 100 * level, z: z)).ToArray();
                // Only the first police car of each level gets CalculateDistance.
                if (k > 0) continue;
                var distance = police.AddComponent<CalculateDistance>();
                distance.fillImage = bar;
                distance.mapCam = gm.mapCam;
                distance.FailPanel = fail;
            }
        }

        var traffic = Obj("Traffic").AddComponent<TrafficCollision>();
        traffic.FailPanel = fail;
        traffic.mapCam = gm.mapCam;
        traffic.Lifes = new[] { Obj("Life1"), Obj("Life2"), Obj("Life3") };

        var help = Obj("Instructions").AddComponent<ViewInstructions>();
        help.Pre = Obj("Pre", help.gameObject, false);
        help.Pes = Obj("Pes", help.gameObject, false);
        help.map = gm.mapCam;

        // Under level 4's Env, so it is inactive whenever that Env is.
        var cam4 = Obj("Level4StartCam", levels.Env[3]).AddComponent<Level4StartCam>();
        cam4.camAnim = gm.camAnim;
        cam4.rccCam = gm.rccCam;
        // Hint (z 100) and HintEnd (z 150) sit in level 1's Env and share the finger object.
        Obj("Hint", levels.Env[0], z: 100).AddComponent<UngliImages>().Ungli = gm.finger;
        Obj("HintEnd", levels.Env[0], z: 150).AddComponent<UnglinotShow>().Ungli = gm.finger;

        var map = Obj("MiniMap");
        map.AddComponent<bl_MiniMap>();
        map.AddComponent<bl_MMExampleManager>();
        map.AddComponent<bl_CreateItemExample>();
        var bot = Obj("Bot", x: 30, z: 30);
        // The bot walks the flat ground at speed 10 from (30, 0, 30).
        bot.AddComponent<NavMeshAgent>().speed = 10;
        bot.AddComponent<bl_RandomBot>();
    }
}
