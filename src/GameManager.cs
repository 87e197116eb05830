using UnityEngine;
using System.Collections;

/// <summary>
/// Holds the chosen car (carsno) and the steering choice (setingchose true: steering wheel; false:
/// left/right buttons) across scene loads.
/// </summary>
public class GameManager : MonoBehaviour {
	public static GameManager instance;
	public int carsno;
	public bool setingchose;

	void Awake () {
		instance = this;
		DontDestroyOnLoad (gameObject);
	}
}
