/*
 * Keeps a rectangle pinned to the right screen edge and, during GUI events, sets
 * GuiEvents.Instance.IsMouseOnPause to whether the mouse lies inside it.
 */
using UnityEngine;

public class ForallTest : MonoBehaviour
{
    public Rect rec;

    public float XVal = -90f;

    public float Size_X = 90f;

    public float Size_Y = 80f;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame

    void Update()
    {
        // Rebuilt each frame to follow width changes; with width 1024 and XVal -90, x is 934, so
        // 90 wide reaches the edge.
        rec = new Rect(Screen.width + XVal, 0f, Size_X, Size_Y);
    }

    private void OnGUI()
    {
        if (rec.Contains(Event.current.mousePosition))
        {
            print("Inside");
            GuiEvents.Instance.IsMouseOnPause = true;
        }
        else
        {
            GuiEvents.Instance.IsMouseOnPause = false;
        }
    }
}
