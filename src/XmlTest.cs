/*
 * Downloads an XML list and copies the inner XML of the first three fields of up to four root
 * children into the static DataFrmXml table. Once that finishes, Update loads each row's column-2
 * address as an image into a new UITexture on the matching Icon object. The icon buttons open the
 * column-1 address. Return downloads again and F1 reloads the images.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public class XmlTest : MonoBehaviour
{
	private string url, url1, url2, url3, url4, url5, url6;
	public string[] lines;
	public string[] urlArr;
	private string TextureUrl_1, TextureUrl_2, TextureUrl_3, TextureUrl_4;
	public GameObject[] Icons;
	
	public string txt = string.Empty;
	public static string[,] DataFrmXml;
	
	public Texture2D[] TextursArr;
	
	bool IsTextDwnlodComplt;

	WWW www;
	XmlDocument xmldoc;

	void Start ()
	{	
		url = "http://apps.example/apps.xml";

		urlArr = new string[4];
		TextursArr = new Texture2D[4];
		urlArr[0] = url1;
		urlArr[1] = url2;
		urlArr[2] = url3;
		urlArr[3] = url4;
		
		DataFrmXml = new string[4,3];
		
		// The coroutine pauses at its first yield, so the Icons loop below finishes before the XML
		// arrives.
		Download();
		
		Icons = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			Icons[i] = GameObject.Find("Icon" + (i+1).ToString());
			Icons[i].animation.Play("TestAnim1");
			Icons[i].animation["TestAnim1"].speed = 0.3f;
		}
	}
	
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Return))
		{
			Download();
		}
		
		// The flag is cleared right after the image loads start, so each finished download starts
		// them once.
		if (Input.GetKeyDown(KeyCode.F1) || IsTextDwnlodComplt)
		{
			for (int i = 0; i < 4; i++)
			{
				// The texture argument is a copy of the reference; the coroutine stores its result
				// through TextursArr[no] instead.
				StartCoroutine(FinishDownload_Image(DataFrmXml[i,2], TextursArr[i], i));
			}
			IsTextDwnlodComplt = false;
		}
	}

	public void Icon1_Butt()
	{
		Application.OpenURL(DataFrmXml[0,1]);
		print ("Pressed_1");
	}

	public void Icon2_Butt()
	{
		Application.OpenURL(DataFrmXml[1,1]);
	}
	
	public void Icon3_Butt()
	{
		Application.OpenURL(DataFrmXml[2,1]);
	}
	
	public void Icon4_Butt()
	{
		Application.OpenURL(DataFrmXml[3,1]);
	}
	
	void Download()
	{
		StartCoroutine(FinishDownload(url));
	}
	
	IEnumerator FinishDownload(string url)
	{	
		WWW hs_get = new WWW(url);
		yield return hs_get;
		// On a failed request the table and flag are left unchanged.
		if (hs_get.error != null) yield break;
		
		XmlDocument doc = new XmlDocument();
		// With no resolver, LoadXml does not fetch external resources such as DTDs.
		doc.XmlResolver = null;
		doc.LoadXml(hs_get.text);
		xmldoc = doc;
		
		// Rows and columns are capped at 4 and 3. A root with 6 children fills 4 rows, and a row
		// with 2 fields leaves its third cell as it was, null on the first load.
		int rows = Mathf.Min(xmldoc.DocumentElement.ChildNodes.Count, DataFrmXml.GetLength(0));
		for (int i = 0; i < rows; i++)
		{
			XmlNodeList fields = xmldoc.DocumentElement.ChildNodes[i].ChildNodes;
			int cols = Mathf.Min(fields.Count, DataFrmXml.GetLength(1));
			for (int j = 0; j < cols; j++)
			{
				DataFrmXml[i,j] = fields[j].InnerXml;
			}
		}
		IsTextDwnlodComplt = true;
	}
	
	IEnumerator FinishDownload_Image(string url, Texture2D TexturToCopy, int no)
	{
		WWW hs_get2 = new WWW(url);
		yield return hs_get2;
		
		TexturToCopy = hs_get2.texture;
		TextursArr[no] = TexturToCopy;
		
		// Each run adds another widget to the icon, at depth 4 and 180 by 180 pixels.
		UITexture ut = NGUITools.AddWidget<UITexture>(Icons[no]);
		ut.material = new Material(Shader.Find("Unlit/Transparent Colored"));
		ut.material.mainTexture = TextursArr[no];
		ut.depth = 4;
		ut.SetDimensions(180, 180);
	}
}
