/*
 * Data a fired bullet carries: the target tag, damage, owner and body.
 */
using UnityEngine;

public class BullScr : MonoBehaviour
{
    public string enemy;
    public float damage;
    public PlayerControl Owner;
    public Rigidbody2D rb2d;
}
