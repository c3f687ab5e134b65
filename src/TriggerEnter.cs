/*
 * Shows the ChangeButton object while a collider tagged Player stays inside this trigger, and
 * hides it when that collider leaves; Awake publishes this component as the static Instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TriggerEnter : MonoBehaviour
{
    private static TriggerEnter instance;
    [SerializeField] public GameObject ChangeButton;
    public static TriggerEnter Instance { get { return instance; } }
    void Awake()
    {
        instance = this;
    }
    private void OnTriggerStay(Collider col)
    {
        // OnTriggerStay fires every physics step during contact, so the button is re-shown even if
        // something else hid it meanwhile.
        if (col.gameObject.tag == "Player")
        {
            ChangeButton.SetActive(true);
        }
    }
    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            ChangeButton.SetActive(false);
        }
    }
    void Start()
    {

    }
    void Update()
    {
    }
}
