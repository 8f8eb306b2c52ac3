/*
 * Moves this object to the "Player1" object's X and Z each frame and keeps its own height.
 */
using UnityEngine;

public class CameraFollows : MonoBehaviour {

    public Transform target;
   
	void Update ()
    {


        target = GameObject.FindGameObjectWithTag("Player1").transform;
	}

    void LateUpdate()
    {
        transform.position = new Vector3(target.position.x,transform.position.y, target.position.z);
    }
}
