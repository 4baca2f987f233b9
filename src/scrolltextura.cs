using UnityEngine;

[System.Serializable]
public class scrolltextura : MonoBehaviour {
	public float scrollSpeed = 1F;
	private Renderer rend;
	public bool x;	// Use this for initialization
	public void Start () {
	    rend = GetComponent<Renderer>();
	
	}
	
	// Update is called once per frame
	public void Update () {
	if (INICIO.Muerto) return;
	// Offset grows with Time.time without wrapping; the texture must repeat for the scroll to stay
	// seamless.
	var offset = Time.time * scrollSpeed;
	// x false scrolls horizontally, true vertically.
	if (x == false) rend.material.SetTextureOffset ("_MainTex", new Vector2(offset,0));
		else rend.material.SetTextureOffset ("_MainTex", new Vector2(0,offset));
	}
}
