/*
 * Fires a burst of bullet clones from BullSpot on each Shoot call, plays a particle effect and
 * spends one ammo per call, however many bullets spawn.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class Item_Gun : Item_Core
{
    public int gunAnimState;
    public float Recoil;
    public float Damage;
    public int bulls;
    public BullScr bullInst;
    public Transform BullSpot;
    public float ShootSpeed;
    public int ammo;
    public ParticleSystem ParticleSystem;
    private characterController _characterController;
    private bool _flipped;

    public void Shoot(Collider2D parented, string enemy, Vector3 velocity, PlayerControl owner)
    {
        if (_characterController == null)
        {
            _characterController = GetComponentInParent<characterController>();
        }

        var flipped = !_characterController.facingRight;

        // The particle system turns 180 degrees only when facing changes, with _flipped
        // remembering the last state.
        if (_flipped != flipped)
        {
            _flipped = flipped;
            ParticleSystem.transform.Rotate(0, 0, 180);
        }

        ParticleSystem.Play();
        bullInst.enemy = enemy;
        bullInst.damage = Damage;
        // Each clone ignores the shooter's collider and moves at the caller's velocity plus 40
        // along the barrel plus random sideways spread.
        for (int i = 0; i < bulls; i++)
        {
            BullScr newBull = Instantiate(bullInst);
            newBull.Owner = owner;
            newBull.transform.right = BullSpot.forward;
            newBull.transform.position = BullSpot.position;
            Physics2D.IgnoreCollision(parented, newBull.GetComponent<Collider2D>());
            newBull.gameObject.SetActive(true);
            // Spread is Recoil times Deg2Rad: Recoil 10 gives up to about 0.17 units sideways.
            newBull.rb2d.velocity = velocity + newBull.transform.right * 40f +
                                    BullSpot.up * Random.Range(-Recoil, Recoil) * Mathf.Deg2Rad;
        }

        ammo--;
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
