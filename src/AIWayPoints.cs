/*
 * Stores an ordered route of transforms for AI to follow and, in the editor, draws it as a closed
 * loop of spheres and red lines.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AIWayPoints : MonoBehaviour 
{
	public List<Transform> waypoints = new List<Transform>();
	public bool check;
	// Use this for initialization
	void Start () 
	{
		if(check)
		{
			// Reversing in place flips the travel direction for every later reader of the list.
			waypoints.Reverse();
		}
	}
	
	void OnDrawGizmos()
	{
		for (int i = 0; i < waypoints.Count; i++) 
		{
			Gizmos.color = new Color(0, 1, 1, 0.3f);
			if (waypoints[i])
				Gizmos.DrawSphere(waypoints[i].transform.position,0.25f);
			// Spheres are drawn only at assigned waypoints, and lines only between two of them.
			if (i < waypoints.Count - 1 && waypoints[i] && waypoints[i+1]&& waypoints.Count>0)
			   {
				Gizmos.color = Color.red;
					if (i < waypoints.Count - 1)
						Gizmos.DrawLine (waypoints[i].position, waypoints[i+1].position);
					// The closing last-to-first line needs i below Count-2, so a two-entry list
					// gets no closing segment.
					if (i < waypoints.Count - 2 && waypoints[0] && waypoints[waypoints.Count-1])
						Gizmos.DrawLine (waypoints[waypoints.Count-1].position, waypoints[0].position);
			   } 
						
		}
	}
}
