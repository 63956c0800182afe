/*
 * Once accumulated time passes one second, moves the object by speed along its own z axis each
 * frame while its last recorded local z is below its starting z plus z_limit.
 */
using UnityEngine;

public class RotateTranslate_New : MonoBehaviour {

    public float speed;
    public float z_limit;
    private float current;
    private float zz;
    public float timer;

    // Use this for initialization
    void Start()
    {
        current = transform.localPosition.z + z_limit;

    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        if (timer > 1)
        {

            if (zz < current)
            {
                transform.Translate(new Vector3(0, 0, speed));
            }

        }

        zz = transform.localPosition.z;
    }
}
