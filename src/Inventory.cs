/*
 * Holds up to three picked-up items for the player and shows each as an icon. It hands them to
 * LevelEndCheck when the player reaches an End trigger. On reaching the GoingMenu trigger it stops
 * play and records the level as finished in FileLevel.txt. inventar marks which slots are taken
 * and invent_id keeps each slot's item id, with 0 meaning empty.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Inventory : MonoBehaviour
{
    public bool[] inventar = new bool[3];
    [SerializeField] public byte[] invent_id = new byte[3];
    [SerializeField] private GameObject[] prefabs = new GameObject[16];
    [SerializeField] public AudioSource PredmatAu;
    [SerializeField] private GameObject Finish_Can;
    [SerializeField] private GameObject Player_Can;
    byte number;
    [SerializeField] public AudioSource Pobeda;
    [SerializeField] public AudioSource PredmetUI;
    [SerializeField] private GameObject orientir;

    public void Start()
    {
        for (byte i = 0; i < 3; i++) { inventar[i] = false; }
        number = 0;
        Finish_Can.SetActive(false);
    }

    public void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "Predmet")
        {
            // Pickup happens on any physics step where F is held while overlapping the item.
            if (Input.GetKey(KeyCode.F))
            {
                GiveMe(other.gameObject);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "End")
        {
            Debug.Log("Вещи перенесены...");
            // Slot 0 is filled first, so a nonzero id there means at least one item is carried.
            if (invent_id[0] != 0) { PredmetUI.Play(); }
            // number counts items already delivered in this level, so each delivery continues the
            // row Make lays out.
            number = FindObjectOfType<LevelEndCheck>().Make(invent_id, number);
            byte k = 0;
            foreach (bool occupied in inventar) { if (occupied) { k++; } }
            // GiveMe always takes the lowest free slot and slots are only cleared together here,
            // so k taken slots carry icon tags 1 to k.
            if (k == 1) { Destroy(GameObject.FindGameObjectWithTag("1")); }
            else if (k == 2) { Destroy(GameObject.FindGameObjectWithTag("1")); Destroy(GameObject.FindGameObjectWithTag("2")); }
            else if (k == 3) { Destroy(GameObject.FindGameObjectWithTag("1")); Destroy(GameObject.FindGameObjectWithTag("2")); Destroy(GameObject.FindGameObjectWithTag("3")); }
            for (byte i = 0; i < 3; i++) { inventar[i] = false; }
            for (byte i = 0; i < 3; i++) { invent_id[i] = 0; }
        }
        else if (collision.gameObject.tag == "GoingMenu")
        {
            Debug.Log("Уровень пройден!");
            Pobeda.Play();
            FindObjectOfType<Player>().enabled = false;
            FindObjectOfType<SetToMouse>().gameObject.SetActive(false);
            Player_Can.SetActive(false);
            Finish_Can.SetActive(true);
            //Запись в файл
            using (FileStream fstream = File.OpenRead("FileLevel.txt"))
            {
                int index = SceneManager.GetActiveScene().buildIndex;
                byte[] array = new byte[fstream.Length];
                fstream.Read(array, 0, array.Length);
                string textFromFile = System.Text.Encoding.Default.GetString(array);
                string[] mas = textFromFile.Split(' ');
                byte[] level = new byte[11];
                for (byte i = 0; i < 11; i++) { level[i] = Convert.ToByte(mas[i]); }
                // Finishing the scene at build index n unlocks slot n. Index 0 is the menu, and
                // index 10 sets slot 10, the gold flag.
                for (byte i = 0; i < 11; i++) { if (i == index - 1) { level[i + 1] = 1;} }
                string text = "";
                // Rebuilds the file text as eleven values joined by single spaces, the format
                // GameManager reads back.
                for (byte i = 0; i < 11; i++) { 
                    text += Convert.ToString(level[i]);
                    if (i < 10) { text += " "; }
                }
                Debug.Log(text);
                array = System.Text.Encoding.Default.GetBytes(text);
                fstream.Close();
                using (FileStream fstream1 = new FileStream("FileLevel.txt",FileMode.OpenOrCreate))
                {
                    fstream1.Write(array,0,array.Length);
                }
            }

        }
    }

    public void GiveMe(GameObject predmet)
    {
        byte i = 0;
        // Takes the first free slot; with all three taken nothing happens and the item stays in
        // the world.
        foreach (bool occupied in inventar)
        {
            if (!occupied)
            {
                inventar[i] = true;
                PredmatAu.Play();
                Inventar(predmet.GetComponent<Predmet>().id,i);
                Destroy(predmet);
                break;
            }
            i++;
        }
    }

    public void Inventar(byte id,byte i)
    {
        Debug.Log("Получен предмет id: " + id);
        float pr_x=0, pr_y, pr_z;
        // Slots sit 2.07 units apart around orientir; Prefabs later keeps the icon at the same
        // offsets from the camera.
        if (i == 0) pr_x = orientir.transform.position.x - 2.07f;
        else if (i == 1) pr_x = orientir.transform.position.x;
        else if (i == 2) pr_x = orientir.transform.position.x + 2.07f;
        pr_y = orientir.transform.position.y;
        pr_z = orientir.transform.position.z;
        invent_id[i] = id;
        // Item ids start at 1, so id n uses prefabs[n - 1]. The tag names the slot and drives both
        // Prefabs placement and the clean-up on End.
        if (i == 0) Instantiate(prefabs[id - 1], new Vector3(pr_x, pr_y, pr_z), Quaternion.identity).tag = "1";
        else if (i == 1) Instantiate(prefabs[id - 1], new Vector3(pr_x, pr_y, pr_z), Quaternion.identity).tag = "2";
        else Instantiate(prefabs[id - 1], new Vector3(pr_x, pr_y, pr_z),Quaternion.identity).tag = "3";
    }
}
