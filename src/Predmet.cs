/*
 * Item in a level; its id picks prefab id - 1 in Inventory.
 */
using UnityEngine;

class Predmet : MonoBehaviour
{
    [SerializeField] public byte id;
}
