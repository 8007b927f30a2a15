/*
 * Keeps a GUIText sized to the screen, in the editor too: font size is width over ratio, so 1920
 * over 10 gives 192.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class ScaleFonts : MonoBehaviour
{
	public Vector2 offset;
	public float ratio = 10f;

	void Start ()
	{
	}

	void Update ()
	{
	}
	
	void OnGUI ()
	{
		GetComponent<GUIText> ().fontSize = (int)(Screen.width / ratio);
		GetComponent<GUIText> ().pixelOffset = new Vector2 (
			offset.x * Screen.width,
			offset.y * Screen.height
			);
		
	}
}
