/*
 * Draws OnGUI buttons that stop the assigned LipSync component or play it from an XML text asset
 * paired with a separate audio clip.
 */
using UnityEngine;
using RogoDigital.Lipsync;

public class XMLExampleGUI : MonoBehaviour {


	public TextAsset xmlFile;
	public AudioClip clip;
	public LipSync component;


	void OnGUI() {
		if (GUI.Button (new Rect (40f, 70f, 200f, 70f), "Start Talking")) {
			component.Play (xmlFile, clip);
		}

		if (GUI.Button (new Rect (40f, 160f, 200f, 70f), "Stop Talking")) {
			component.Stop (true);
		}
	}
}
