using UnityEngine;

public class clrchnge : MonoBehaviour {
		public Color mycolor;
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}
		/// <summary>
		/// Recolours the material while a Player-tagged object stays in contact; the colour is
		/// never reverted.
		/// </summary>
		void OnCollisionStay (Collision col)
		{
		
				if (col.gameObject.tag == "Player") {
						gameObject.GetComponent<Renderer>().material.color = mycolor;
				}
		}
}
