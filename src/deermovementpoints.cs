/*
 * Walks this object around a closed loop of eight point objects, A through H, then back to A. Each
 * frame, Update first turns toward and steps toward the current target point, then tests for
 * arrival and hands the target on to the next point. The eight bool flags hold the target, and the
 * arrival code keeps exactly one of them set. OnBullitHit ends the walk for good: it sets the
 * animator parameter, clears every flag, sets movement and disables the BoxCollider. Awake stores
 * the last awakened component as the static Instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class deermovementpoints : MonoBehaviour
{
    private static deermovementpoints instance;
    [SerializeField] public float Timer;
    [SerializeField] public GameObject pointa;
    [SerializeField] public GameObject pointb;
    [SerializeField] public GameObject pointc;
    [SerializeField] public GameObject pointd;
    [SerializeField] public GameObject pointe;
    [SerializeField] public GameObject pointf;
    [SerializeField] public GameObject pointg;
    [SerializeField] public GameObject pointh;
    /// <summary>
    /// Target flags. Update follows only the first set flag in A to H order, so if several are
    /// ticked in the Inspector, the earlier letter wins until its arrival code clears the rest.
    /// </summary>
    [SerializeField] public bool pA = true;
    [SerializeField] public bool pB;
    [SerializeField] public bool pC;
    [SerializeField] public bool pD;
    [SerializeField] public bool pE;
    [SerializeField] public bool pF;
    [SerializeField] public bool pG;
    [SerializeField] public bool pH;
    /// <summary>
    /// Distance per second handed to MoveTowards; at zero the object still turns toward the target
    /// but never moves, so it never arrives.
    /// </summary>
    public float speed;
    public float smooth = 2.0f;
    Animator anim;
    /// <summary>
    /// While true, every move branch in Update is skipped; the arrival checks still run on the
    /// current position.
    /// </summary>
    public bool movement;
    public static deermovementpoints Instance { get { return instance; } }
    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        // The Animator is looked up here and used only by OnBullitHit.
        anim = gameObject.GetComponent<Animator>();
        // Forces A on at start; other flags are left as set, but the else-if order below makes A
        // the first target anyway.
        pA = true;
    }
    void Update()
    {
        // One else-if chain, so at most one point is steered toward per frame.
        if (pA == true && movement == false)
        {
            // The look direction includes the height difference, so the object pitches up or down
            // toward points above or below it.
            Quaternion targetRotation = Quaternion.LookRotation(pointa.transform.position - transform.position, Vector3.up);
            // Slerp with t = deltaTime * 2 closes a fraction of the remaining angle each frame
            // rather than turning at a fixed rate. At 60 fps t is about 0.033, so roughly 3.3% of
            // the gap closes per frame, easing out as it nears the target.
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2f);
            // MoveTowards never overshoots. With speed 5 at 60 fps, each step is about 0.083
            // units, and the last step lands exactly on the point.
            transform.position = Vector3.MoveTowards(transform.position, pointa.transform.position, Time.deltaTime * speed);
        }

        else if (pB == true && movement == false)
        {

            Quaternion targetRotation = Quaternion.LookRotation(pointb.transform.position - transform.position, Vector3.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2f);
            transform.position = Vector3.MoveTowards(transform.position, pointb.transform.position, Time.deltaTime * speed);

        }
        else if (pC == true && movement == false)
        {

            Quaternion targetRotation = Quaternion.LookRotation(pointc.transform.position - transform.position, Vector3.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2f);
            transform.position = Vector3.MoveTowards(transform.position, pointc.transform.position, Time.deltaTime * speed);

        }

        else if (pD == true && movement == false)
        {

            Quaternion targetRotation = Quaternion.LookRotation(pointd.transform.position - transform.position, Vector3.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2f);
            transform.position = Vector3.MoveTowards(transform.position, pointd.transform.position, Time.deltaTime * speed);

        }
        else if (pE == true && movement == false)
        {

            Quaternion targetRotation = Quaternion.LookRotation(pointe.transform.position - transform.position, Vector3.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2f);
            transform.position = Vector3.MoveTowards(transform.position, pointe.transform.position, Time.deltaTime * speed);

        }
        else if (pF == true && movement == false)
        {

            Quaternion targetRotation = Quaternion.LookRotation(pointf.transform.position - transform.position, Vector3.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2f);
            transform.position = Vector3.MoveTowards(transform.position, pointf.transform.position, Time.deltaTime * speed);

        }
        else if (pG == true && movement == false)
        {

            Quaternion targetRotation = Quaternion.LookRotation(pointg.transform.position - transform.position, Vector3.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2f);
            transform.position = Vector3.MoveTowards(transform.position, pointg.transform.position, Time.deltaTime * speed);

        }
        else if (pH == true && movement == false)
        {

            Quaternion targetRotation = Quaternion.LookRotation(pointh.transform.position - transform.position, Vector3.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 2f);
            transform.position = Vector3.MoveTowards(transform.position, pointh.transform.position, Time.deltaTime * speed);

        }

        // Arrival test for each point is a 2 by 2 square in x and z, and counts only while that
        // point is the target; height is ignored, so a point above or below the path still counts.
        if (pA == true && transform.position.x <= pointa.transform.position.x + 1)
        {
            // Example: with point A at (10, 0, 20), a position of (9.4, 3, 20.8) passes, since x
            // is within 9 to 11 and z is within 19 to 21, even though y differs by 3.
            if (transform.position.x >= pointa.transform.position.x - 1)
            {
                if (transform.position.z <= pointa.transform.position.z + 1)
                {

                    if (transform.position.z >= pointa.transform.position.z - 1)
                    {
                        // Every flag is written, not just the two that change, so the one-set
                        // invariant holds even if the Inspector left extra flags on.
                        pB = true;
                        pA = false;
                        pC = false;
                        pD = false;
                        pE = false;
                        pF = false;
                        pG = false;
                        pH = false;
                    }
                }

            }
        }
        // These checks run in order in the same frame, so if the next point lies within one unit
        // of the one just reached, the target moves past it too.
        if (pB == true && transform.position.x <= pointb.transform.position.x + 1)
        {
            if (transform.position.x >= pointb.transform.position.x - 1)
            {
                if (transform.position.z <= pointb.transform.position.z + 1)
                {

                    if (transform.position.z >= pointb.transform.position.z - 1)
                    {
                        pB = false;
                        pA = false;
                        pC = true;
                        pD = false;
                        pE = false;
                        pF = false;
                        pG = false;
                        pH = false;
                    }
                }

            }
        }
        if (pC == true && transform.position.x <= pointc.transform.position.x + 1)
        {
            if (transform.position.x >= pointc.transform.position.x - 1)
            {
                if (transform.position.z <= pointc.transform.position.z + 1)
                {

                    if (transform.position.z >= pointc.transform.position.z - 1)
                    {
                        pB = false;
                        pA = false;
                        pC = false;
                        pD = true;
                        pE = false;
                        pF = false;
                        pG = false;
                        pH = false;
                    }
                }

            }
        }
        if (pD == true && transform.position.x <= pointd.transform.position.x + 1)
        {
            if (transform.position.x >= pointd.transform.position.x - 1)
            {
                if (transform.position.z <= pointd.transform.position.z + 1)
                {

                    if (transform.position.z >= pointd.transform.position.z - 1)
                    {
                        pB = false;
                        pA = false;
                        pC = false;
                        pD = false;
                        pE = true;
                        pF = false;
                        pG = false;
                        pH = false;
                    }
                }

            }
        }
        if (pE == true && transform.position.x <= pointe.transform.position.x + 1)
        {
            if (transform.position.x >= pointe.transform.position.x - 1)
            {
                if (transform.position.z <= pointe.transform.position.z + 1)
                {

                    if (transform.position.z >= pointe.transform.position.z - 1)
                    {
                        pB = false;
                        pA = false;
                        pC = false;
                        pD = false;
                        pE = false;
                        pF = true;
                        pG = false;
                        pH = false;
                    }
                }

            }
        }
        if (pF == true && transform.position.x <= pointf.transform.position.x + 1)
        {
            if (transform.position.x >= pointf.transform.position.x - 1)
            {
                if (transform.position.z <= pointf.transform.position.z + 1)
                {

                    if (transform.position.z >= pointf.transform.position.z - 1)
                    {
                        pB = false;
                        pA = false;
                        pC = false;
                        pD = false;
                        pE = false;
                        pF = false;
                        pG = true;
                        pH = false;
                    }
                }

            }
        }
        if (pG == true && transform.position.x <= pointg.transform.position.x + 1)
        {
            if (transform.position.x >= pointg.transform.position.x - 1)
            {
                if (transform.position.z <= pointg.transform.position.z + 1)
                {

                    if (transform.position.z >= pointg.transform.position.z - 1)
                    {
                        pB = false;
                        pA = false;
                        pC = false;
                        pD = false;
                        pE = false;
                        pF = false;
                        pG = false;
                        pH = true;

                    }
                }

            }
        }
        // The H check runs last, so when it wraps to A, A is not tested again until the next
        // frame, and the object then heads back toward A.
        if (pH == true && transform.position.x <= pointh.transform.position.x + 1)
        {
            if (transform.position.x >= pointh.transform.position.x - 1)
            {
                if (transform.position.z <= pointh.transform.position.z + 1)
                {

                    if (transform.position.z >= pointh.transform.position.z - 1)
                    {
                        pB = false;
                        pC = false;
                        pD = false;
                        pE = false;
                        pF = false;
                        pG = false;
                        pH = false;
                        // Wraps to A, closing the loop; the walk repeats with no end unless
                        // OnBullitHit runs.
                        pA = true;



                    }
                }

            }
        }
    }
    public void OnBullitHit()
    {
        Debug.Log("Deer Method Bullit Hit Working");
        // Sets the Animator integer parameter stagdeer to 3; what that plays depends on the
        // controller's transitions.
        anim.SetInteger("stagdeer", 3);
        // With every flag cleared, setting movement back to false would not restart the walk,
        // since no move branch has a target.
        pB = false;
        pA = false;
        pC = false;
        pD = false;
        pE = false;
        pF = false;
        pG = false;
        pH = false;
        // movement true blocks every move branch, and with no flag set no arrival check fires
        // again.
        movement = true;
        // A disabled collider no longer takes part in collisions, triggers or raycasts, so later
        // contacts with this object's BoxCollider stop registering.
        gameObject.GetComponent<BoxCollider>().enabled = false;
    }
}
