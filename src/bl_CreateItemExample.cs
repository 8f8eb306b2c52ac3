/*
 * Lets the mouse place minimap items: on Fire1 a ray from the main camera through the cursor is
 * cast, and the first hit point becomes a new minimap item. Pressing H plays the minimap hit
 * effect.
 */
using UnityEngine;

public class bl_CreateItemExample : MonoBehaviour {

    private bl_MMExampleManager exampler;
    private bl_MiniMap MiniMap;

    void Start()
    {
        exampler = this.GetComponent<bl_MMExampleManager>();
        // The minimap is fetched only once; if it is null, Update ignores all input.
        MiniMap = exampler.GetActiveMiniMap;
    }

	// Update is called once per frame
	void Update () {
	    if (MiniMap == null)
            return;

        if (Input.GetButtonDown("Fire1"))
        {
            CreateItem();
        }

        if (Input.GetKeyDown(KeyCode.H))
        {
            MiniMap.DoHitEffect();
        }
	}

    void CreateItem()
    {
        //raycast to check the position of the hit
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if(Physics.Raycast(ray, out hit))
        {
            Debug.DrawLine(ray.origin, hit.point, Color.red);
            bl_MMItemInfo m = new bl_MMItemInfo(hit.point);
            MiniMap.CreateNewItem(m);
        }
    }
}
