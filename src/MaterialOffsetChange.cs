/*
 * Scrolls the main texture offset of the renderer each frame along X, Y or both. The offset is
 * elapsed time multiplied by scrollSpeed.
 */
using UnityEngine;

public class MaterialOffsetChange : MonoBehaviour {

	public Renderer rend;
	public float scrollSpeed = 0.5f;

	public bool Xaxis;
	public bool Yaxis;
	public bool DownToTop;

	private float Xoffset;
	private float Yoffset;


	void Start()
	{
		rend = GetComponent<Renderer>();
	}

	void Update() {

		if(Yaxis && Xaxis)
		{
			Xoffset = Time.time * scrollSpeed;
			Yoffset = Time.time * scrollSpeed;	
		}else if(Xaxis)
		{
			Xoffset = Time.time * scrollSpeed;
		}else if(Yaxis)
		{
			if(DownToTop)
			{
				// DownToTop reverses the direction only when Y alone is set. With both axes set,
				// it has no effect.
				Yoffset = Time.time * scrollSpeed * -1;
			}else{
				Yoffset = Time.time * scrollSpeed;	
			}
		}

		rend.material.SetTextureOffset("_MainTex", new Vector2(Xoffset, Yoffset));
	}
}
