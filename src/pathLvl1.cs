using UnityEngine;

/// <summary>
/// Loops this object through path at speed units per second. path must hold at least one point,
/// because Update indexes it every frame.
/// </summary>
public class pathLvl1 : MonoBehaviour
{
    //we will assign waypoints here
    public Transform[] path;
    //index of the way point we are currently at
    public int currentPoint;
    //speed at which object will move
    public float speed = 1f;
    //Object distance from a point at which it should move to the next point
    public float reachDist = 1f;

    // Use this for initialization
    void Start()
    {


    }

    //Update
    void Update()
    {
        // we will find the distance between the object and the waypoint
        float dist = Vector3.Distance(path[currentPoint].position, transform.position);
        //add object on current points transform
        // With move towards the operation is done
        transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].position, Time.deltaTime * speed);
        // dist was taken before this frame's move, so the switch to the next point happens one
        // frame after coming within reachDist.
        if (dist <= reachDist)
        {
            currentPoint++;
        }
        // for loop repeating itself again,again and again
        if (currentPoint >= path.Length)
        {
            // Wraps back to the first waypoint, e.g. with 4 points index 4 becomes 0.
            currentPoint = 0;
        }
    }

    // will generate line between waypoints for our reference

    void OnDrawGizmos()
    {
        // check if array has values at all or not
        if (path.Length > 0)
        {
            //first index of array through loop
            for (int i = 0; i < path.Length; i++)
            {
                // Skips unassigned slots so gizmos still draw while path is being filled.
                if (path[i] != null)

                {
                    // Radius is reachDist, showing the zone in which the object moves on.
                    Gizmos.DrawSphere(path[i].position, reachDist);

                }

            }
        }
    }
}
