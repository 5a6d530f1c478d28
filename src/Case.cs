/*
 * A trigger slot that reports through boolean whether a matching object rests in it, and keeps
 * that object in PrUI for LevelEndCheck to read.
 */
using UnityEngine;

public class Case : MonoBehaviour
{
    [SerializeField] public byte id;
    [SerializeField] public bool boolean;
    public GameObject PrUI;

    private void Start()
    {
        // A slot with id 0 counts as filled from the start.
        if (id == 0)
        {
            boolean = true;
        }
        else
        {
            boolean = false;
        }
    }


    private void OnTriggerStay2D(Collider2D collision)
    {
        // Player contact leaves the state unchanged, and so does a PredmetUI with another id; any
        // other tag clears it.
        if (collision.tag == "PredmetUI" || collision.tag == "Player" || collision.tag == "gg1" || collision.tag == "gg2")
        {
            if (collision.tag == "PredmetUI")
            {
                if (id == collision.GetComponent<Predmet_UI>().id)
                {
                    boolean = true;
                    PrUI = collision.gameObject;
                }
            }
            else if (collision.tag == "gg1" || collision.tag == "gg2")
            {
                boolean = true;
                PrUI = collision.gameObject;
            }
        }
        else
        {
            boolean = false;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag != "Player")
        {
            boolean = false;
        }
    }
}
