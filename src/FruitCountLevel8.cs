/*
 * Sets a static fruit counter for four specific levels, shows or hides this label and the
 * "FruitsLeft" label, and prints the counter every frame; being static, HitCount is shared by all
 * instances and survives scene loads.
 */
using UnityEngine;

public class FruitCountLevel8 : MonoBehaviour
{
	public static int HitCount = 30;

	private void Awake()
	{
	}

	// Use this for initialization
	private void Start()
	{
		// Other levels hide both labels but leave HitCount at its previous value.
		if (Application.loadedLevelName == "Level9" || Application.loadedLevelName == "Level8" || Application.loadedLevelName == "Level14" || Application.loadedLevelName == "Level22")
		{
			if (Application.loadedLevelName == "Level8")
			{
				HitCount = 15;
			}
			else if (Application.loadedLevelName == "Level9")
			{
				HitCount = 15;
			}
			else if (Application.loadedLevelName == "Level14")
			{
				HitCount = 16;
			}
			else if (Application.loadedLevelName == "Level22")
			{
				HitCount = 12;
			}
			gameObject.GetComponent<UILabel>().enabled = true;
			GameObject.Find("FruitsLeft").GetComponent<UILabel>().enabled = true;
		}
		else
		{
			gameObject.GetComponent<UILabel>().enabled = false;
			GameObject.Find("FruitsLeft").GetComponent<UILabel>().enabled = false;
		}
	}

	// Update is called once per frame
	private void Update()
	{
		// Refreshed every frame so changes to HitCount made elsewhere appear immediately.
		gameObject.GetComponent<UILabel>().text = HitCount.ToString();
	}
}
