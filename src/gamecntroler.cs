/*
 * Runs one level of a driving scene. Start reads the saved level number from the PlayerPrefs key
 * "levelConditions" and picks the car from Mainplayer by GameManager's carsno. It aims the RCC
 * camera at that car, enables the level's levelsdata entry, hands the level time to timeManager,
 * and places the car and the trigger object at fixed per-level positions. A coroutine repeats that
 * placement three seconds later. Update forces landscape and swaps the drive/reverse and
 * race/brake controls by the slider's sign, while ScaleChangetoOne and ScaleChangetoZero show or
 * hide the driving HUD. The button handlers pause, resume, change camera presets, reload scenes
 * and advance the saved "Level" unlock count.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class gamecntroler : MonoBehaviour
{
	/// <summary>
	/// The car chosen in Start from Mainplayer; every placement, camera and pause step below acts
	/// on this object.
	/// </summary>
	public GameObject Main_player;	
	/// <summary>
	/// Selectable cars, indexed by GameManager.instance.carsno; that index must be inside the array
	/// bounds.
	/// </summary>
	public GameObject[] Mainplayer;
	/// <summary>
	/// Per-level content, where level N uses entry N-1; Start only reaches entries 0 to 15.
	/// </summary>
	public GameObject[] levelsdata;
	public GameObject timemangerobj;
	public GameObject racebtn;
	public Text levelnois;
	/// <summary>
	/// True while the camera uses the near preset (distance 7, height 5) that Start sets;
	/// campositionis flips it.
	/// </summary>
	private bool campostion;
	public GameObject timerdialog;
	/// <summary>
	/// Seconds given to timeManager.LevelTime; set only inside the level branches of Start.
	/// </summary>
	float leveltime;
	/// <summary>
	/// These four flags are set true together by Start and resume_game and false together by
	/// btnpause. Within this class only pausechk is read, to ignore a second pause press.
	/// </summary>
	public bool timeoverchk;
	public bool levelcompltchk;
	public bool gameoverchk;
	public bool pausechk;
	public GameObject btntouch;
	public GameObject btnsteering;
	public GameObject handbrakis;
	public GameObject camera1show;
	/// <summary>
	/// True only until the first Start finishes. Start hides the HUD while it is true, and Update
	/// drives the gear buttons only once it is false.
	/// </summary>
	private bool lavalreplycompltchk = true;
	private bool heliobjchk = true;
	/// <summary>
	/// True while ScaleChangetoOne has the HUD shown and false after ScaleChangetoZero; Update
	/// swaps gear buttons only while it is true.
	/// </summary>
	private bool scalone = true;
	public GameObject imrdrive;
	public GameObject imgreverse;
	public Slider slidervalget;
	public GameObject brakebtn;
	/// <summary>
	/// Cached in Start from Main_player, so btnchoseoptn and ScaleChangetoOne must not run before
	/// Start.
	/// </summary>
	private RCCCarControllerV2 rcccnrl;
	/// <summary>
	/// Gate for Endfuntion: cleared in Start and after one unlock, so each time it is set allows at
	/// most one advance.
	/// </summary>
	public bool levelscompletlist;
	public GameObject rccmaincamera;
	public GameObject leftbtn;
	public GameObject rateusdilog;
	public GameObject rightbtn;
	public GameObject sliderobjis;
	public GameObject geardriveoptn;
	public GameObject steeringoptn;
	public GameObject breakoptn;
	public GameObject camobjis;
	/// <summary>
	/// Set true in Start and in the coroutine before their level branches run, so every
	/// levelstartchk test there passes.
	/// </summary>
	private bool levelstartchk;
	public GameObject pausedialog;
	public GameObject gameoverdialog;
	public GameObject levlecompletedialog;
	public GameObject levleallgamecomplet;
	public GameObject timeoverdialog;
	public GameObject trigringobj;
	private int playerindex;
	public GameObject pausebtn;
	/// <summary>
	/// Level being played, read once in Start from "levelConditions".
	/// </summary>
	int levelno;
	void Start ()
	{
		campostion = true;
		levelscompletlist = false;

		
		// PlayerPrefs.GetInt returns 0 when the key is missing. With 0, no level branch matches,
		// but the trailing ad calls and the coroutine still run.
		levelno = PlayerPrefs.GetInt ("levelConditions");
		levelnois.text = "   " + levelno;
		camera1show.SetActive (true);

		// The car index from GameManager picks the car; a value outside Mainplayer throws here,
		// before any level setup.
		int a = GameManager.instance.carsno;
		Main_player = Mainplayer [a];
		Debug.Log ("this"+a);
		// Non-kinematic so physics and the RCC controller move the car; btnpause sets it kinematic
		// and resume_game clears it.
		Main_player.GetComponent<Rigidbody> ().isKinematic = false;
		rcccnrl = Main_player.GetComponent<RCCCarControllerV2> ();
		rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
		// Near preset; campositionis toggles between this and distance 9, height 10.
		rccmaincamera.GetComponent<RCCCarCamera> ().distance = 7f;
		rccmaincamera.GetComponent<RCCCarCamera> ().height = 5f;
		timeoverchk = true;
		levelcompltchk = true;
		gameoverchk = true;
		pausechk = true;
		// On the first Start this is true, so the HUD is hidden and the slider turned off before
		// setup.
		if (heliobjchk == true) {

			ScaleChangetoZero ();
			sliderobjis.SetActive (false);
		}

		// setingchose picks the steering-wheel control over left/right buttons; the accelerometer
		// is turned off in both cases.
		if (GameManager.instance.setingchose == true) {

			rcccnrl.steeringWheelControl = true;
			rcccnrl.useAccelerometerForSteer = false;
		}
		else
		{
			rcccnrl.steeringWheelControl = false;
			rcccnrl.useAccelerometerForSteer = false;
		}

		// Switches straight to the RCC camera and shows the HUD again with ScaleChangetoOne, so
		// the hiding at the top lasts only within this method.
		rccmaincamera.SetActive (true);
		camera1show.SetActive (false);
		heliobjchk = false;



		levelstartchk = true;
		ScaleChangetoOne ();

		// Each level block sets the time limit, turns off the previous level's levelsdata entry
		// and turns on its own. Level 3, for example, gives 95 seconds, hides entry 1 and shows
		// entry 2. Only the previous entry is touched, so other entries keep their state from the
		// scene.
		if (levelno == 1) {
		


			leveltime = 90;
			levelsdata [0].SetActive (true);

			// timeManager gets the limit here; the value exists only for levels 1 to 16.
			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;
			rccmaincamera.SetActive (true);
			camera1show.SetActive (false);
			heliobjchk = false;


			levelstartchk = true;

			ScaleChangetoOne ();
			Main_player.SetActive (true);
			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			// Spawn point with the car turned -90 degrees about the y axis; the same placement is
			// repeated in the coroutine.
			Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			// Trigger object moved to this level's target position.
			trigringobj.transform.position = new Vector3 (-55.29f, 0.71f, 0.01f);
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();

		}

		if (levelno == 2) {
			


			leveltime = 80;
			levelsdata [0].SetActive (false);
			levelsdata [1].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;

		
			// levelstartchk was set true just above, so this block always runs for level 2; the
			// same holds for the later levels.
			if (levelstartchk) {
				
				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;



				Main_player.SetActive (true);
				Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-44.92f, 0.71f, 42.35f);
				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();


			}


		}




		if (levelno == 3) {
			

			leveltime = 95;
			levelsdata [1].SetActive (false);
			levelsdata [2].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;


			if (levelstartchk) {

				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
				Main_player.SetActive (true);

				Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-91f, 10.43f, 42.12f);
				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();
			}
		

		}




		if (levelno == 4) {



			leveltime = 100;
			levelsdata [2].SetActive (false);
			levelsdata [3].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;


			if (levelstartchk) {
				Main_player.SetActive (true);
				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;

				Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-153.07f, 0.71f, -42.12f);
				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();
			}
		

		}




		if (levelno == 5) {
		


			leveltime = 100;
			levelsdata [3].SetActive (false);
			levelsdata [4].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;


			if (levelstartchk) {
				
				Main_player.SetActive (true);
				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
				Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-34.94f, 7f, 64.25f);

				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();
			}
		

		}




		if (levelno == 6) {
			


			leveltime = 110;
			levelsdata [4].SetActive (false);
			levelsdata [5].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;




			if (levelstartchk) {

				Main_player.SetActive (true);
				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
				Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-76.65f, -5f, 10.3f); 
				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();
			}
		

		}



		if (levelno == 7) {
		

			leveltime = 115;
			levelsdata [5].SetActive (false);
			levelsdata [6].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;

			if (levelstartchk) {

				Main_player.SetActive (true);
				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
				Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-76.65f, -5f, 10.3f); 
				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();
			}
		}





		if (levelno == 8) {
		

			leveltime = 120;
			levelsdata [6].SetActive (false);
			levelsdata [7].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;

			if (levelstartchk) {
				Main_player.SetActive (true);
				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
				Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-32.73f, 0.71f, -10.457f);
				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();
			}
		}





		if (levelno == 9) {
			


			leveltime = 150;
			levelsdata [7].SetActive (false);
			levelsdata [8].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;

			if (levelstartchk) {

				Main_player.SetActive (true);
				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
				Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-91.91f, 5f, 10.301f);
				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();

			}
		

		}

		if (levelno == 10) {
			


			leveltime = 160;
			levelsdata [8].SetActive (false);
			levelsdata [9].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;

			if (levelstartchk) {

				Main_player.SetActive (true);
				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
				Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-123.65f, 1.6f, -42f);
				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();
			}

		}




		if (levelno == 11) {
		

			leveltime = 170;
			levelsdata [9].SetActive (false);
			levelsdata [10].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;

			if (levelstartchk) {

				Main_player.SetActive (true);
				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
				Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-125.38f, -9.22f, -40f);
				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();
			}

		}





		if (levelno == 12) {
		

			leveltime = 180;
			levelsdata [10].SetActive (false);
			levelsdata [11].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;

			if (levelstartchk) {
				Main_player.SetActive (true);
				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;

				// Levels 12 to 15 spawn at y -8.02 instead of 1.7, and level 16 uses its own spawn
				// further below.
				Main_player.transform.position = new Vector3 (1.23f, -8.02f, 0.1f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-164.21f, -9.22f, -11f);
				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();
			}
		
		}




		if (levelno == 13) {
			


			leveltime = 200;
			levelsdata [11].SetActive (false);
			levelsdata [12].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;

			if (levelstartchk) {

				Main_player.SetActive (true);

				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
				Main_player.transform.position = new Vector3 (1.23f, -8.02f, 0.1f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-134.6f, -5.4f, 2f);
				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();

			}
		

		}





		if (levelno == 14) {
		

			leveltime = 220;
			levelsdata [12].SetActive (false);
			levelsdata [13].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;
		

			if (levelstartchk) {
				Main_player.SetActive (true);
				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
				Main_player.transform.position = new Vector3 (1.23f, -8.02f, 0.1f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-143.64f, -9.04f, 1f);
				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();
			}
		}




		if (levelno == 15) {
		


			leveltime = 230;
			levelsdata [13].SetActive (false);
			levelsdata [14].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;

			if (levelstartchk) {
				
					AudioListener.pause = false;
					Main_player.SetActive (true);
					rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;



					Main_player.transform.position = new Vector3 (1.23f, -8.02f, 0.1f);
					Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
					trigringobj.transform.position = new Vector3 (60.4f, -9.04f, 0f);
					AdsManager.Instance.ShownativeaddsmallBottomCentre ();
					AdsManager.Instance.HideBanner();
				}


		}




		if (levelno == 16) {
		


			leveltime = 240;
			levelsdata [14].SetActive (false);
			levelsdata [15].SetActive (true);

			timemangerobj.GetComponent<timeManager> ().LevelTime = leveltime;

			if (levelstartchk) {
				Main_player.SetActive (true);
				AudioListener.pause = false;
				rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
				Main_player.transform.position = new Vector3 (-3.86f, -12.46f, 0.981f);
				Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
				trigringobj.transform.position = new Vector3 (-6.39f, 9.46f, -31f);
				AdsManager.Instance.ShownativeaddsmallBottomCentre ();
				AdsManager.Instance.HideBanner();
			}
		

		}

		// Runs for any level number, including ones with no branch.
		AdsManager.Instance.HideBanner();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
		// Started by name, so StopCoroutine("waitforthreescnd") could cancel it. WaitForSeconds
		// counts scaled time, so a timeScale of 0 holds it until time runs again.
		StartCoroutine ("waitforthreescnd", 3f);

	}


	/// <summary>
	/// After waitTime this repeats the camera switch, HUD display and per-level placement that
	/// Start already did. The car and trigger are moved back to their spawn positions, so any
	/// movement during the wait is undone.
	/// </summary>
	IEnumerator waitforthreescnd(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		rccmaincamera.SetActive (true);
		camera1show.SetActive (false);
		heliobjchk = false;


		levelstartchk = true;
		ScaleChangetoOne ();

		// The level 1 branch has no levelstartchk test, while the others do; the flag is always
		// true here, so all of them behave alike.
		if (levelno == 1) {
			Main_player.SetActive (true);
			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-55.29f, 0.71f, 0.01f);
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();

		}

		if (levelno == 2 && levelstartchk == true) {
			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.SetActive (true);
			Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-44.92f, 0.71f, 42.35f);
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();

		}




		if (levelno == 3 && levelstartchk == true) {
			Main_player.SetActive (true);

			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-91f, 10.43f, 42.12f);
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();

		}




		if (levelno == 4 && levelstartchk == true) {

			Main_player.SetActive (true);
			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-153.07f, 0.71f, -42.12f);
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();
		}




		if (levelno == 5 && levelstartchk == true) {
			
			Main_player.SetActive (true);
			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-34.94f, 7f, 64.25f);
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();
		}





		if (levelno == 6 && levelstartchk == true) {
			
			Main_player.SetActive (true);
			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-76.65f, -5f, 10.3f);
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();
		}




		if (levelno == 7 && levelstartchk == true) {
		
			Main_player.SetActive (true);

			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-76.65f, -5f, 10.3f);
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();
		}





		if (levelno == 8 && levelstartchk == true) {
			
			Main_player.SetActive (true);

			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-32.73f, 0.71f, -10.457f);
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();
		}






		if (levelno == 9 && levelstartchk == true) {
			
			Main_player.SetActive (true);
			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-91.91f, 5f, 10.301f);
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();

		}





		if (levelno == 10 && levelstartchk == true) {

			Main_player.SetActive (true);
			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-123.65f, 1.6f, -42f);
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();

		}





		if (levelno == 11 && levelstartchk == true) {
		
			Main_player.SetActive (true);
			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.transform.position = new Vector3 (1.23f, 1.7f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-125.38f, -9.22f, -40f);
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();
		}






		if (levelno == 12 && levelstartchk == true) {
			
			Main_player.SetActive (true);
			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			// Levels 12 to 15 use the lower spawn height, matching Start.
			Main_player.transform.position = new Vector3 (1.23f, -8.02f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-164.21f, -9.22f, -11f);
			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();
		}





		if (levelno == 13 && levelstartchk == true) {
			
			Main_player.SetActive (true);
			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.transform.position = new Vector3 (1.23f, -8.02f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-134.6f, -5.4f, 2f);

			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();
		}





		if (levelno == 14 && levelstartchk == true) {
			
			Main_player.SetActive (true);
			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.transform.position = new Vector3 (1.23f, -8.02f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-143.64f, -9.04f, 1f);

			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();
		}



		if (levelno == 15 && levelstartchk == true) {
		

			AudioListener.pause = false;
			Main_player.SetActive (true);
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			Main_player.transform.position = new Vector3 (1.23f, -8.02f, 0.1f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (60.4f, -9.04f, 0f);

			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();
		}





		if (levelno == 16 && levelstartchk == true) {
		
			Main_player.SetActive (true);
			AudioListener.pause = false;
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			// Level 16 has its own spawn and trigger positions, the same as in Start.
			Main_player.transform.position = new Vector3 (-3.86f, -12.46f, 0.981f);
			Main_player.transform.rotation = Quaternion.Euler (0f, -90f, 0f);
			trigringobj.transform.position = new Vector3 (-6.39f, 9.46f, -31f);

			AdsManager.Instance.ShownativeaddsmallBottomCentre ();
			AdsManager.Instance.HideBanner();
		}









	}


	/// <summary>
	/// Flips GameManager.instance.setingchose and switches the HUD to match. Coming from true, it
	/// turns off the steering-wheel control and shows the left/right buttons at scale 0.7628521.
	/// Coming from false, it hides those buttons and shows the steering option at scale 1.2.
	/// </summary>
	public void btnchoseoptn()

	{
		if (GameManager.instance.setingchose == true) {

			btnsteering.SetActive (true);
			btntouch.SetActive (false);
			rcccnrl.steeringWheelControl = false;
			rcccnrl.useAccelerometerForSteer = false;
			steeringoptn.SetActive (false);
			// Hidden both by SetActive and by zero scale; ScaleChangetoOne restores the 1.2 scale.
			steeringoptn.transform.localScale = new Vector3 (0f,0f, 0f);
			leftbtn.transform.localScale = new Vector3 (0.7628521f, 0.7628521f, 0.7628521f);
			rightbtn.transform.localScale = new Vector3 (0.7628521f, 0.7628521f, 0.7628521f);
			leftbtn.SetActive(true);
			rightbtn.SetActive (true);
			GameManager.instance.setingchose = false;

		}

		else 
		{

			btnsteering.SetActive (false);
			btntouch.SetActive (true);
			leftbtn.SetActive(false);
			rightbtn.SetActive (false);
			leftbtn.transform.localScale = new Vector3 (0f, 0f, 0f);
			rightbtn.transform.localScale = new Vector3 (0f, 0f, 0f);
			steeringoptn.SetActive (true);
			steeringoptn.transform.localScale = new Vector3 (1.2f,1.2f, 1.2f);
			// Saved on the shared GameManager, so the next Start and ScaleChangetoOne use this
			// choice.
			GameManager.instance.setingchose = true;

			rcccnrl.steeringWheelControl = true;
			rcccnrl.useAccelerometerForSteer = false;

		}
	}

	void tansparenimg()
	{
		
	}


	void Update ()
	{

		// Set every frame, so the screen stays in LandscapeLeft whatever else changes it.
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		if (heliobjchk == false) {
			// A slider value of 0 or below shows the drive image and race button; above 0 shows
			// the reverse image and brake button. A value of 0.5, for example, hides the race
			// button and scales the brake button to 1. Nothing is swapped while scalone is false,
			// which keeps the HUD hidden during a pause.
			if (slidervalget.value <= 0 && scalone) {
				racebtn.SetActive (true);
				imrdrive.SetActive (true);
				imgreverse.SetActive (false);
				brakebtn.SetActive (false);
				racebtn.transform.localScale = new Vector3 (1f,1f,1f);
				brakebtn.transform.localScale = new Vector3 (0f,0f,0f);
			} else if (slidervalget.value > 0 && scalone) {
				imrdrive.SetActive (false);
				imgreverse.SetActive (true);
				racebtn.SetActive (false);
				brakebtn.SetActive (true);
				racebtn.transform.localScale = new Vector3 (0f,0f,0f);
				brakebtn.transform.localScale = new Vector3 (1f,1f,1f);
			}
		
		}





	}

	/// <summary>
	/// Shows the driving HUD and sets scalone so Update resumes the gear swap. Both race and brake
	/// are turned on here, and the next Update hides one by the slider's sign. Start, the coroutine
	/// and resume_game call it.
	/// </summary>
	public void ScaleChangetoOne ()
	{
		racebtn.SetActive (true);
		brakebtn.SetActive (true);
		scalone = true;
		timerdialog.SetActive (true);
		pausebtn.SetActive (true);
		handbrakis.SetActive (true);
		steeringoptn.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
		// Race and brake get this non-uniform scale here, while Update later sets them to 1 or 0.
		racebtn.transform.localScale = new Vector3 (0.9f, 0.9f, 0.657f);
		brakebtn.transform.localScale = new Vector3 (0.9f, 0.9f, 0.657f);
		pausebtn.transform.localScale = new Vector3 (1f, 1f, 1f);
		handbrakis.transform.localScale = new Vector3 (1f, 1f, 1f);
		geardriveoptn.SetActive (true);
		breakoptn.SetActive (true);
		sliderobjis.SetActive (true);
		sliderobjis.transform.localScale = new Vector3 (1f, 1f, 1f);
		camobjis.SetActive (true);

		// Same steering choice as Start: the steering wheel with the touch button when setingchose
		// is true, and the left/right buttons at 0.7628521 otherwise.
		if (GameManager.instance.setingchose == true) {
			rcccnrl.steeringWheelControl = true;
			btnsteering.SetActive (false);
			btntouch.SetActive (true);
			leftbtn.SetActive (false);
			rightbtn.SetActive (false);
			leftbtn.transform.localScale = new Vector3 (0f, 0f, 0f);
			rightbtn.transform.localScale = new Vector3 (0f, 0f, 0f);
			rcccnrl.useAccelerometerForSteer = false;
		} else {
			btnsteering.SetActive (true);
			rcccnrl.steeringWheelControl = false;
			rcccnrl.useAccelerometerForSteer = false;
			btntouch.SetActive (false);
			leftbtn.SetActive (true);
			rightbtn.SetActive (true);
			leftbtn.transform.localScale = new Vector3 (0.7628521f, 0.7628521f, 0.7628521f);
			rightbtn.transform.localScale = new Vector3 (0.7628521f, 0.7628521f, 0.7628521f);
		}

		pausebtn.SetActive (true);

	}

	/// <summary>
	/// Hides the driving HUD by turning objects off and scaling them to zero. It clears scalone so
	/// Update stops turning the race or brake button back on. steeringoptn is only scaled to zero,
	/// not deactivated.
	/// </summary>
	public void ScaleChangetoZero ()
	{
		racebtn.SetActive (false);
		brakebtn.SetActive (false);
		leftbtn.SetActive (false);
		rightbtn.SetActive (false);
		handbrakis.SetActive (false);
		scalone = false;
		timerdialog.SetActive (false);
		btnsteering.SetActive (false);
		btntouch.SetActive (false);
		pausebtn.SetActive (false);
		steeringoptn.transform.localScale = new Vector3 (0f, 0f, 0f);
		racebtn.transform.localScale = new Vector3 (0f, 0f, 0f);
		brakebtn.transform.localScale = new Vector3 (0f, 0f, 0f);
		leftbtn.transform.localScale = new Vector3 (0f, 0f, 0f);
		rightbtn.transform.localScale = new Vector3 (0f, 0f, 0f);
		pausebtn.transform.localScale = new Vector3 (0f, 0f, 0f);
		handbrakis.transform.localScale = new Vector3 (0f, 0f, 0f);
		sliderobjis.transform.localScale = new Vector3 (0f, 0f, 0f);
		sliderobjis.SetActive (false);
		imrdrive.SetActive (false);
		imgreverse.SetActive (false);
		geardriveoptn.SetActive (false);
		breakoptn.SetActive (false);
		camobjis.SetActive (false);
		pausebtn.SetActive (false);
	}

	/// <summary>
	/// Undoes btnpause: the car moves under physics again, time runs at normal speed, the four
	/// flags return to true so pausing works again, and the pause dialog gives way to the HUD.
	/// </summary>
	public void resume_game ()
	{
		
		Main_player.GetComponent<Rigidbody> ().isKinematic = false;
		// Needed because pausedelly set timeScale to 0.
		Time.timeScale = 1f;
		gameoverchk = true;
		levelcompltchk = true;
		timeoverchk = true;
		pausechk = true;
		pausedialog.SetActive (false);
		ScaleChangetoOne ();
		AudioListener.pause = false;
		AdsManager.Instance.HideBanner();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();
	}




  



	/// <summary>
	/// Each call swaps the camera between the near preset (7, 5) and the far preset (9, 10) and
	/// reassigns the target car. Starting from Start's state, the first call gives the far preset.
	/// </summary>
	public void campositionis()
	{
		if (campostion == true) {
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			rccmaincamera.GetComponent<RCCCarCamera> ().distance = 9f;
			rccmaincamera.GetComponent<RCCCarCamera> ().height = 10f;
			campostion = false;
		}

		else if (campostion == false) {
			rccmaincamera.GetComponent<RCCCarCamera> ().playerCar = Main_player.transform;
			rccmaincamera.GetComponent<RCCCarCamera> ().distance = 7f;
			rccmaincamera.GetComponent<RCCCarCamera> ().height = 5f;
			campostion = true;


		}

	}


	/// <summary>
	/// Ignored while pausechk is false, so repeated presses start only one pause until resume_game
	/// runs.
	/// </summary>
	public void btnpause()
	{
		if (pausechk == true) {
			ScaleChangetoZero ();

			// Kinematic stops physics from moving the car while paused.
			Main_player.GetComponent<Rigidbody> ().isKinematic = true;
			AudioListener.pause = true;

			gameoverchk = false;
			levelcompltchk = false;
			timeoverchk = false;
			pausechk = false;
			// The dialog and the time stop come 0.3 seconds later in pausedelly; the HUD is
			// already hidden.
			StartCoroutine ("pausedelly", 0.3f);
		}
	}

	/// <summary>
	/// Waits in scaled time, then shows the pause dialog and sets timeScale to 0, which freezes
	/// scaled-time waits until resume_game sets 1. It then calls AdsManager to show an interstitial
	/// and remove the small native ad.
	/// </summary>
	IEnumerator pausedelly (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);

		pausedialog.SetActive (true);
		Time.timeScale = 0f;

		AdsManager.Instance.ShowInterstitial();

		AdsManager.Instance.DestroyNativeSmallBottomCentre();
	}

	public void btnmainmenu()
	{
		// Restores normal time first; mainmenuadd's WaitForSeconds counts scaled time and would
		// not finish after a pause left timeScale at 0.
		Time.timeScale = 1f;
		AudioListener.pause = true;
		ScaleChangetoZero ();
		StartCoroutine ("mainmenuadd", 1f);
	}




	/// <summary>
	/// Writes back the value it just read, so the saved level is unchanged, then loads the scene
	/// named "Main_Menu".
	/// </summary>
	IEnumerator mainmenuadd(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		int current_level = PlayerPrefs.GetInt ("levelConditions");
		PlayerPrefs.SetInt ("levelConditions", current_level);
		SceneManager.LoadScene ("Main_Menu");
	}






	/// <summary>
	/// Raises the saved level by one and reloads the scene named "3"; Start then reads the new
	/// number. For example, 5 becomes 6. No upper limit is applied, and past 16 Start matches no
	/// level branch.
	/// </summary>
	public void next_level()
	{

		int current_level = PlayerPrefs.GetInt ("levelConditions");
		++current_level;
		PlayerPrefs.SetInt ("levelConditions", current_level);
		SceneManager.LoadScene ("3");

	}

	public void replay_game ()
	{
		// Normal time is restored before the reload, in case the game was paused.
		Time.timeScale = 1f;
		AudioListener.pause = true;
		int current_level = PlayerPrefs.GetInt ("levelConditions");
		PlayerPrefs.SetInt ("levelConditions", current_level);
		// Loads by build index 3, while next_level loads by the scene name "3"; the saved level is
		// written back unchanged, so the same level starts again.
		SceneManager.LoadScene (3);


		// SceneManager.LoadScene completes on the next frame, so these calls still run in this
		// scene.
		AdsManager.Instance.HideBanner();
		AdsManager.Instance.ShownativeaddsmallBottomCentre ();


	}

	/// <summary>
	/// Raises the saved unlock count "Level" by one only when it is between 1 and 16,
	/// levelscompletlist is set, and the level just played equals the highest unlocked one. With
	/// Level 4 and levelConditions 4, Level becomes 5. Replaying level 2 with Level 4 leaves it at
	/// 4. The flag is cleared in both cases.
	/// </summary>
	public void Endfuntion()

	{

		if (PlayerPrefs.GetInt ("Level") >= 1 && PlayerPrefs.GetInt ("Level") <= 16 && levelscompletlist == true)
		{

			int n = PlayerPrefs.GetInt ("Level");

			if (PlayerPrefs.GetInt ("levelConditions") == PlayerPrefs.GetInt ("Level")) {
				PlayerPrefs.SetInt ("Level", n + 1);
			}
			levelscompletlist = false;
		}




	}

}
