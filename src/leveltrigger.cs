using UnityEngine;
using System.Collections;

/// <summary>
/// The goal of a level, on trigringobj. A car tagged Player entering it while levelcompltchk is set
/// completes the level: controls hidden, car and timer stopped, Endfuntion called and the
/// level-complete dialog shown (after level 16, the all-levels-complete one).
/// </summary>
public class leveltrigger : MonoBehaviour {

	void OnTriggerEnter (Collider other)
	{
		gamecntroler gc = GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ();
		if (other.tag == "Player" && gc.levelcompltchk) {
			gc.ScaleChangetoZero ();
			AudioListener.pause = true;
			gc.levelcompltchk = false;
			gc.timeoverchk = false;
			gc.gameoverchk = false;
			gc.pausechk = false;
			gc.Main_player.GetComponent<Rigidbody> ().isKinematic = true;
			gc.timemangerobj.GetComponent<timeManager> ().pause = true;
			// Time.timeScale stays 1: next_level does not set it back.
			gc.levelscompletlist = true;
			gc.Endfuntion ();
			if (PlayerPrefs.GetInt ("levelConditions") == 16)
				gc.levleallgamecomplet.SetActive (true);
			else
				gc.levlecompletedialog.SetActive (true);
		}
	}
}
