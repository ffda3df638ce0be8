/*
 * Holds the player's facing; true means right and is the default.
 */
using UnityEngine;

public class characterController : MonoBehaviour
{
    public bool facingRight = true;
}
