/*
 * Each LateUpdate, places the object at the main camera's x and y times ParallaxEffect, keeping
 * its own z; 0.5 moves it half as far.
 */
using UnityEngine;

public class ParallaxBackGround : MonoBehaviour
{
    public float ParallaxEffect;
    // Start is called before the first frame update
    void Start()
    {
    }

    void LateUpdate()
    {
        var position = Camera.main.transform.position;
        position = new Vector3(position.x, position.y, 0);
        position *= ParallaxEffect; 
        position.z = transform.position.z; 
        transform.position = position;
    }
}
