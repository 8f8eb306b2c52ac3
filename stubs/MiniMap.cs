// Stand-in for the minimap asset (bl_MiniMap, bl_MMExampleManager, bl_MMItemInfo), outside code: it draws
// nothing; the map keeps its markers and counts its hit effects, and says so on the console.
using System.Collections.Generic;
using UnityEngine;

public class bl_MMItemInfo
{
    public Vector3 Position;
    public bl_MMItemInfo(Vector3 position) => Position = position;
}

public class bl_MiniMap : MonoBehaviour
{
    public readonly List<Vector3> Markers = new List<Vector3>();
    public int HitEffects;

    public void CreateNewItem(bl_MMItemInfo item)
    {
        Markers.Add(item.Position);
        Debug.Log("minimap marker at " + item.Position);
    }

    public void DoHitEffect()
    {
        HitEffects++;
        Debug.Log("minimap hit effect");
    }

    public override string ToString() => "bl_MiniMap markers " + Markers.Count + ", hit effects " + HitEffects;
}

/// <summary>Serves the minimap on its own object.</summary>
public class bl_MMExampleManager : MonoBehaviour
{
    public bl_MiniMap GetActiveMiniMap => GetComponent<bl_MiniMap>();
}
