/*
 * Each frame copies INICIO.FADE into the Animator's Estado (1 or 0), and loads Escenas once Negro
 * is set.
 */
using UnityEngine;

[System.Serializable]
public class Estados : MonoBehaviour {
	public Animator Anix ;
	public bool Negro ;
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		if (INICIO.FADE == false) Anix.SetInteger("Estado",0);
		if (INICIO.FADE) Anix.SetInteger("Estado",1);
		// FADE is cleared before loading, so the shared flag is false in the loaded scene.
		if (Negro) {
			INICIO.FADE = false ;
			Application.LoadLevel("Escenas");
			}
	}
}
