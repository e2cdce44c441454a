/*
 * Spins the object about its z axis at 30 degrees per second, one full turn every 12 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonEffect : MonoBehaviour
{
    void FixedUpdate()
    {
        transform.RotateAround(transform.position, Vector3.forward, 30 * Time.deltaTime);
    }
}
