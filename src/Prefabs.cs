/*
 * Keeps an inventory icon at a fixed spot below the camera each frame, with tags 1, 2 and 3
 * placing it 2.07 units left, centered or right.
 */
using UnityEngine;

public class Prefabs : MonoBehaviour
{
    private void Update()
    {
        float x = 0;
        float y = FindObjectOfType<Camera>().transform.position.y - 3.53f;
        float z = -2.0f;
        if (gameObject.tag == "1") x = FindObjectOfType<Camera>().transform.position.x - 2.07f;
        if (gameObject.tag == "2") x = FindObjectOfType<Camera>().transform.position.x;
        if (gameObject.tag == "3") x = FindObjectOfType<Camera>().transform.position.x + 2.07f;
        gameObject.transform.position = new Vector3(x, y, z);
    }
}
