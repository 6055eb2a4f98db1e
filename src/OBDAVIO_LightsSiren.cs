/*
 * Flashes emergency lights from game time: sirenOn alternates two light groups and blinks
 * headlights, flashLightsOn strobes group 1. Intensities ease toward 3 quickly or toward 0 more
 * slowly each frame rather than being set directly.
 */
using UnityEngine;
public class OBDAVIO_LightsSiren : MonoBehaviour
{	
		
		public bool sirenOn;
		public bool flashLightsOn;	
		void Start ()
		{
		Time.timeScale=1;
		}
		void Update ()
		{
				if (sirenOn) {
						// Group 1 lights in even whole seconds on every third 50 ms tick; at time
						// 2.10 the tick is 42, divisible by 3, so it lights, while at 2.15 (tick
						// 43) it fades.
						if (Mathf.Approximately ((int)Time.time % 2, 0) && Mathf.Approximately ((int)(Time.time * 20) % 3, 0)) {
								foreach (Light light in lightGroup1) {
										light.intensity = Mathf.Lerp (light.intensity, 3, Time.deltaTime * 50);
								}			
						} else {
								foreach (Light light in lightGroup1) {
										light.intensity = Mathf.Lerp (light.intensity, 0, Time.deltaTime * 10);
								}
								// Reached in odd seconds too, so group 2 lights on the same ticks
								// in odd seconds.
								if (Mathf.Approximately ((int)(Time.time * 20) % 3, 0)) {
										foreach (Light light in lightGroup2) {
												light.intensity = Mathf.Lerp (light.intensity, 3, Time.deltaTime * 50);
										}	
								} else {
										foreach (Light light in lightGroup2) {
												light.intensity = Mathf.Lerp (light.intensity, 0, Time.deltaTime * 10);
										}	
								}								
						}
		
						// Headlights light only in a 0.1 second window every 4 seconds.
						if (Mathf.Approximately ((int)(Time.time * 10) % 40, 0)) {
								foreach (Light light in headLights) {
										light.intensity = Mathf.Lerp (light.intensity, 3, Time.deltaTime * 50);
								}	
						} else {
								foreach (Light light in headLights) {
										light.intensity = Mathf.Lerp (light.intensity, 0, Time.deltaTime * 10);
								}
						}
				}	

				if (flashLightsOn) {
						// Group 1 lights once per second on ticks divisible by 20, fades on odd
						// ticks and is left unchanged on other even ticks.
						if (Mathf.Approximately ((int)(Time.time * 20) % 2, 0)) {
								if (Mathf.Approximately ((int)(Time.time * 20) % 20, 0)) {
										foreach (Light light in lightGroup1) {
												light.intensity = Mathf.Lerp (light.intensity, 3, Time.deltaTime * 50);
										}	
								}			
						} else {
								foreach (Light light in lightGroup1) {
										light.intensity = Mathf.Lerp (light.intensity, 0, Time.deltaTime * 10);
								}
						}

				}
		}
		
		public Light[] lightGroup1;
				public Light[] lightGroup2;
				public Light[] headLights;	
}
