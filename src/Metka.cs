/*
 * Lets the mouse marker drag PredmetUI items while the left button is held, inside a fixed area.
 * When nothing is held the marker moves the obj_p object instead.
 */
using UnityEngine;

public class Metka : MonoBehaviour
{
    [SerializeField] private GameObject obj_p;
    [SerializeField] private GameObject obj;
    [SerializeField] private bool bol;
    bool dropped;

    private void Start()
    {
        obj = obj_p;
        bol = false;
        dropped = false;
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        // Once the door opens, any held item is dropped a single time. dropped stops this reset
        // from happening again.
        if (!FindObjectOfType<LevelEndCheck>().doorActive)
            if (!dropped)
            {
                obj = obj_p;
                bol = false;
                dropped = true;
            }
        // bol marks that an item is held, so a second overlap can't replace it.
        if (other.gameObject.tag == "PredmetUI" && Input.GetMouseButton(0) && !bol) { obj = other.gameObject; bol = true; }
    }

    private void Update()
    {
        // Moving only happens while the marker is inside x 23.8 to 34.3 and y 0 to 6.5.
        if (gameObject.transform.position.x >= 23.8f && gameObject.transform.position.x <= 34.3f && gameObject.transform.position.y >= 0 && gameObject.transform.position.y <= 6.5f) obj.transform.position = gameObject.transform.position;
        if (Input.GetMouseButtonUp(0) && bol) { obj = obj_p; bol = false; }
    }
}
