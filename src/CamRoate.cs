/*
 * Orbits this camera around the Player-tagged object about world up, setting the per-frame angle
 * from a one-finger drag and easing field of view between 50 and 60.
 */
using UnityEngine;

public class CamRoate : MonoBehaviour
{
		public Transform vehicleRoot;		
		private float x, y;		
		public float cameraRotateSpeed = 5;		
		
		void Start(){
		
		}
		void Update ()								
		{				
				//auto find car
				if (GameObject.FindWithTag("Player")) {		
						vehicleRoot = GameObject.FindGameObjectWithTag ("Player").transform;
				}
				
				if (Input.touchCount == 1) { //it seems touch jitter if not cancel the moving				
						Touch t = Input.GetTouch (0);			
						switch (t.phase) {							
						case TouchPhase.Moved:								
								// The drag delta is clamped to ±2 before scaling, so at speed 5
								// the target step is at most 10 degrees per frame.
								x = Mathf.Lerp (x, Mathf.Clamp (Input.GetTouch (0).deltaPosition.x, -2, 2) * cameraRotateSpeed, Time.deltaTime * 3);
								Camera.main.fieldOfView = Mathf.Clamp (Camera.main.fieldOfView, 50, 60);
								Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, 50, Time.deltaTime);															
								break;							
						}				
						
				} else {				
						// Without exactly one touch, the step eases to speed × 0.05 (0.25 degrees
						// at default), a slow idle spin.
						x = Mathf.Lerp (x, cameraRotateSpeed * 0.05f, Time.deltaTime * 3);
						Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, 60, Time.deltaTime);
				}				
				
				transform.RotateAround (vehicleRoot.position, Vector3.up, x);		
		}
}
