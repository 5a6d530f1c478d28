/*
 * Draggable item whose id Case compares with its own slot id.
 */
using UnityEngine;

public class Predmet_UI : MonoBehaviour
{
    [SerializeField] public byte id;
}
