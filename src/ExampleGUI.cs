/*
 * Draws OnGUI buttons that play the assigned clip on the assigned LipSync component, stop it, or
 * toggle pausing.
 */
using UnityEngine;
using RogoDigital.Lipsync;

public class ExampleGUI : MonoBehaviour {


	public LipSyncData clip;
	public LipSync component;


	void OnGUI() {
		if (GUI.Button (new Rect (40f, 70f, 200f, 70f), "Start Talking")) {
			component.Play (clip);
		}

		if (GUI.Button (new Rect (40f, 160f, 200f, 70f), "Stop Talking")) {
			component.Stop (true);
		}

		if (GUI.Button (new Rect (40f, 250f, 200f, 70f), "Pause / Resume")) {
			// The component's paused state decides whether this one button resumes or pauses.
			if(component.isPaused)
				component.Resume();
			else
				component.Pause();
		}
	}
}
