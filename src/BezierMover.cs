using UnityEngine;

/// <summary>
/// Drives an AI car along the Bezier curve whose control points are its route's waypoints, closed
/// by the first waypoint again, so that at the end the car carries on from the start. gameplay
/// enables it on level 13, and AIcollide disables it.
/// </summary>
public class BezierMover : MonoBehaviour {
	public AIWayPoints route;
	// Units per second, measured along the waypoints' loop.
	public float speed;
	float t;

	void Update () {
		var points = route.waypoints.ConvertAll (waypoint => waypoint.position);
		points.Add (points [0]);
		float length = 0;
		for (int i = 1; i < points.Count; i++) {
			length += Vector3.Distance (points [i - 1], points [i]);
		}
		t = (t + Time.deltaTime * speed / length) % 1;
		// De Casteljau: each pass blends neighbouring points until one point is left.
		for (int n = points.Count - 1; n > 0; n--) {
			for (int i = 0; i < n; i++) {
				points [i] = Vector3.Lerp (points [i], points [i + 1], t);
			}
		}
		transform.position = points [0];
	}
}
