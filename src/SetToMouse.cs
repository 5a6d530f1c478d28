/*
 * Moves the metka object to the mouse's world position each frame, fixing z at -2.
 */
using UnityEngine;

public class SetToMouse : MonoBehaviour
{
    [SerializeField] private GameObject metka;

    private void Update()
    {
        Vector2 mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        Vector2 newPos = Camera.main.ScreenToWorldPoint(mousePos);
        metka.transform.position = new Vector3(newPos.x, newPos.y, -2);
    }
}
