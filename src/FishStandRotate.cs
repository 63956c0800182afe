using UnityEngine;

public class FishStandRotate : MonoBehaviour
{
    public float Speed;

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        // Speed is in degrees per second about local Z; deltaTime makes the spin independent of
        // frame rate.
        transform.Rotate(0f, 0f, Speed * Time.deltaTime);
    }
}
