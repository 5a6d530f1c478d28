/*
 * Opens the door once both end slots, found by the EndOne and EndTwo tags, report a matching item
 * through Case. It also lays out delivered items in a row for Inventory.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelEndCheck : MonoBehaviour
{
    [SerializeField] private GameObject door;
    [SerializeField] public bool doorActive;
    [SerializeField] private GameObject Pusto;
    [SerializeField] public AudioSource doorAudio;
    [SerializeField] public byte[] have_predmet = new byte[6];
    [SerializeField] public GameObject[] prefab = new GameObject[16];
    [SerializeField] public Color newColor;

    private void Start()
    {
        doorActive = true;
    }

    public void Update()
    {
        bool end_one = GameObject.FindGameObjectWithTag("EndOne").GetComponent<Case>().boolean;
        bool end_two = GameObject.FindGameObjectWithTag("EndTwo").GetComponent<Case>().boolean;
        if (end_one)
        {
            if (end_two)
            {
                GameObject first, two;
                first = Pusto;
                two = Pusto;
                // On the first match the items held in the slots are taken. Afterwards they are
                // found again by the gg1 and gg2 tags given below, which Case also accepts, so the
                // slots stay filled.
                if (doorActive) {
                    first = GameObject.FindGameObjectWithTag("EndOne").GetComponent<Case>().PrUI;
                    two = GameObject.FindGameObjectWithTag("EndTwo").GetComponent<Case>().PrUI;
                }
                else
                {
                    first = GameObject.FindGameObjectWithTag("gg1");
                    two = GameObject.FindGameObjectWithTag("gg2");
                }
                first.tag = "gg1";
                two.tag = "gg2";
                first.GetComponent<SpriteRenderer>().color = newColor;
                two.GetComponent<SpriteRenderer>().color = newColor;
                if (doorActive)
                {
                    doorAudio.Play();
                }
                else
                {
                    // After the door is open, each frame both items are pushed to z 1.5 while the
                    // slots stay filled.
                    first.transform.position = new Vector3(first.transform.position.x, first.transform.position.y,1.5f);
                    two.transform.position = new Vector3(two.transform.position.x, two.transform.position.y,1.5f);
                    
                }
                doorActive = false;
                DoorDestroy();
            }
        }
    }

    void DoorDestroy()
    {
        door.SetActive(false);
    }

    public byte Make(byte[] mas,byte number)
    {
        // Each nonzero id spawns prefab[id - 1] one step further right. Starting from number 0
        // with ids 3, 5, 0, the items go to x 28.0 and 29.2 and 2 is returned.
        foreach (byte i in mas)
        {
            if (i != 0)
            {
                number += 1;
                Instantiate(prefab[i - 1], new Vector3(26.8f + 1.2f * number, 6, -2), Quaternion.identity);
            }
        }
        return number;
    }
}
