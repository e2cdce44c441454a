using UnityEngine;
using UnityEngine.UI;

public class ButtonEffect : MonoBehaviour
{
    void FixedUpdate()
    {
        var newRot = new Vector3(0, 0, 1);
        transform.RotateAround(transform.position, newRot, 30 * Time.deltaTime);
    }
}
