/*
 * Runs the main menu: picks which menu panel to show, unlocks level buttons and the gold panels
 * from the progress file, and handles button sounds, quitting and scene loads.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

class GameManager : MonoBehaviour
{
    [SerializeField] public GameObject Menu1;
    [SerializeField] public GameObject Menu2;
    [SerializeField] public GameObject GoldMenu1;
    [SerializeField] public GameObject GoldMenu2;
    [SerializeField] public GameObject GoldA;
    [SerializeField] private GameObject[] kn_lvl = new GameObject[10];
    [SerializeField] private Color colorForKnopka;
    [SerializeField] public AudioSource knopka;
    [SerializeField] public AudioSource cepy;


    private void Start()
    {
        
        //Сцены меню
        if (Time.time < 0.5f)
        {
            Menu2.SetActive(false);
        }
        else
        {
            knopka.Play();
            Menu1.SetActive(false);
        }

        for (byte i = 0; i < 10; i++)
        {
            kn_lvl[i].SetActive(false);
        }

        //Работа с файлом
        //Чтение с файла
        byte[] k;
        byte number;
        // FileLevel.txt holds eleven space-separated 0/1 values, the same format Inventory writes:
        // the first ten unlock the level buttons and the eleventh is the gold flag.
        using(FileStream fstream= File.OpenRead("FileLevel.txt"))
        {
            byte[] array = new byte[fstream.Length];
            fstream.Read(array, 0, array.Length);
            string textFromFile = System.Text.Encoding.Default.GetString(array);
            string[] mas = textFromFile.Split(' ');
            byte[] level = new byte[11];
            for (byte i = 0; i < 11; i++) { level[i] = Convert.ToByte(mas[i]); }
            for (byte i = 0; i < 11; i++) 
            { 
                if (i!=10)
                {
                    if (level[i] == 1) { kn_lvl[i].SetActive(true); }
                }
                else
                {
                    if (level[i] == 1)
                    {
                        Debug.Log("Красиво!");
                        GoldMenu1.SetActive(true);
                        GoldMenu2.SetActive(true);
                        GoldA.SetActive(false);
                    }
                }
            }
            k = new byte[10];
            for (byte i = 0; i < 10; i++) { k[i] = level[i]; }
            // number becomes the count of leading unlocked slots minus one. For 1 1 1 0 the loop
            // reaches 3, hits the zero and drops to 2, so the first two buttons are recolored. All
            // ten unlocked gives 9, and the gold flag adds one.
            number = 0;
            foreach(byte i in k)
            {
                if (i == 0) { number--;break; }
                number++;
            }
            if (number == 10) { number--; }
            if (level[10] == 1) { number += 1; }
            //Изменить цвет кнопко
            for (int i = 0; i < number; i++) { kn_lvl[i].GetComponent<Image>().color = colorForKnopka; }
        }
    }

    public void ExitGame() 
    {
        knopka.Play();
        // The quit is delayed by 0.55 seconds so the click sound can play first.
        Invoke("Exit_2", 0.55f);
    }

    private void Exit_2()
    {
        Debug.Log("Exit");
        Application.Quit();
    }

    public void AudioCepi()
    {
        cepy.Play();
    }

    public void OneToTwo()
    {
        knopka.Play();
        Menu2.SetActive(true);
        Menu1.SetActive(false);
    }

    public void TwoToOne()
    {
        knopka.Play();
        Menu1.SetActive(true);
        Menu2.SetActive(false);
    }

    public void KnopkaPlay()
    {
        knopka.Play();
    }

    public void Scen(int num)
    {
        SceneManager.LoadScene(num);
    }
}
