using UnityEngine;

public class FinalDoorOpen : MonoBehaviour
{
    public Vector3 MyDirection;

    public Vector3 MyRotation;

    public float rotSpeed;

    public int rotAngle;

    // Use this for initialization
    private void Start()
    {
        // Start overwrites any MyRotation set in the Inspector, so the swing is always centred on
        // a -60 degree X tilt.
        MyRotation = new Vector3(-60f, 0f, 0f);
    }

    // Update is called once per frame
    private void Update()
    {
        // Sin keeps the swing within ±rotAngle degrees along MyDirection, one cycle every
        // 2π/rotSpeed seconds.
        transform.localEulerAngles
            = MyDirection * Mathf.Sin(Time.time * rotSpeed) * rotAngle + MyRotation;
    }
}
