using UnityEngine;

public class WayPoints : MonoBehaviour {

	public GameObject[] way;
	int index;
	public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		try{
		float dis =  Vector3.Distance(this.transform.position , way[index].transform.position);
		
		
			if(dis > 1)
			{
				Quaternion lookRot = Quaternion.LookRotation(way[index].transform.position - this.transform.position);
				// At 60 fps, Time.deltaTime * 100 is about 1.67, which is clamped to 1, so the car
				// turns to face the waypoint at once.
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, lookRot, Time.deltaTime * 100);
				this.transform.position = Vector3.MoveTowards(this.transform.position, way[index].transform.position , Time.deltaTime * speed);

			}
			// index stops at the last waypoint, so the car stays there.
			if(dis <= 1 && index < way.Length - 1)
			{
				index++;
			}
		}catch(System.Exception e)
		{
			Debug.LogException(e);
		}
	}
}
