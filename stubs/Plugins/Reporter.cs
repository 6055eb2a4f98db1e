// Stand-in for the log viewer asset: it keeps what the scripts log, and each GUI pass writes the
// messages not shown yet as lines of output.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Reporter : MonoBehaviour
{
	readonly List<string> logs = new List<string>();
	int shown;

	void Awake()
	{
		Application.logMessageReceived += (condition, stackTrace, type) => logs.Add(condition);
	}

	public void OnGUIDraw()
	{
		for (; shown < logs.Count; shown++)
			Console.WriteLine("log: " + logs[shown]);
	}
}
