/*
 * Base component holding a public Name string, extended by Item_Gun.
 */
using UnityEngine;

public class Item_Core : MonoBehaviour
{
    public string Name;
}
