/*
 * Loads the scene whose build index is passed in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scens : MonoBehaviour
{
    public void Scen(int num)
    {
        SceneManager.LoadScene(num);
    }
}
