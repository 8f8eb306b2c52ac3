/*
 * Sends this object's NavMeshAgent to a random nearby point whenever it has no path, so it keeps
 * wandering.
 */
using UnityEngine;

public class bl_RandomBot : MonoBehaviour {

    NavMeshAgent m_Agent;

    [SerializeField]
    private float Radius = 50;

    void FixedUpdate()
    {
        if (!Agent.hasPath)
        {
            RandomBot();
        }
    }

    void RandomBot()
    {
        //set a random destination
        Vector3 newPos = Random.insideUnitSphere * Radius;
        newPos += transform.position;
        NavMeshHit navhit;
        // Snaps the random point to the navmesh within 75 units using area mask 1, since a point
        // inside the sphere may lie off the mesh.
        NavMesh.SamplePosition(newPos, out navhit, 75, 1);
        Vector3 finalPos = navhit.position;
        Agent.SetDestination(finalPos);
    }

    NavMeshAgent Agent
    {
        get
        {
            if (m_Agent == null)
                m_Agent = GetComponent<NavMeshAgent>();

            return m_Agent;
        }
    }

}
