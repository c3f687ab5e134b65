/*
 * Creates one copy of the canvas prefab on Awake, unless a Dontdestroyonload component already
 * exists, in which case this object destroys itself.
 */
using UnityEngine;

public class instantiatecanvas : MonoBehaviour
{
    [SerializeField] public GameObject canvas;



    void Awake()
    {
        if (FindObjectOfType<Dontdestroyonload>())
        {
            Destroy(gameObject);
        }
        else
        {
            Instantiate(canvas);
        }
    }
    
}
