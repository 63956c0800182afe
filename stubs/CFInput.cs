// Stand-in for Control Freak's CFInput: hands on to Input.
using UnityEngine;

public static class CFInput
{
	public static float GetAxis(string axisName) { return Input.GetAxis(axisName); }
}
