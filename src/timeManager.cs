/*
 * Counts a level timer down while pause is false and shows it as mm:ss; pause starts true, so
 * another script must clear it. When LevelTime drops below 1 while the gamecontroller object's
 * timeoverchk is set, it pauses and clears that controller's flags. It also freezes the player's
 * Rigidbody and mutes audio. After 0.25 seconds it shows the time-over dialog and stops time with
 * timeScale 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class timeManager : MonoBehaviour {
	public Text timer;
	public float LevelTime=100f;


	
	
	public bool pause = true;
	
	public timeManager (float levelT)
	{
		LevelTime = levelT;
	}
	
	private void init (float levelT)
	{
		LevelTime = levelT;
	}

		// Use this for initialization
		private void Start () {
		}
		
		// Update is called once per frame
		private void Update () {
		if (pause == false) {

						if (LevelTime < 1f && GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().timeoverchk) {
								pause = true;
								timeoverfun ();
						

						}
				
						
							LevelTime -= Time.deltaTime;
							// For example, a LevelTime of 75.4 gives minutes 1 and seconds 15,
							// shown as "01:15".
							float minutes = Mathf.FloorToInt (LevelTime / 60f);
							float seconds = Mathf.FloorToInt (LevelTime % 60f);
							
							
							
							 
							timer.text = string.Format ("{0:00}:{1:00}", minutes, seconds);
				
						}	
		}



	private void timeoverfun()
	{
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().ScaleChangetoZero ();
		AudioListener.pause = true;
		
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().levelcompltchk = false;
		// Clearing timeoverchk, together with pause being set, keeps the time-over branch from
		// running again.
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().timeoverchk = false;
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().gameoverchk = false;
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().pausechk = false;
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().Main_player.GetComponent<Rigidbody> ().isKinematic = true;
		StartCoroutine ("timeoverdely", 0.25f);
	}
	
	
	
	
	IEnumerator timeoverdely(float duration)
	{
		
		yield return new WaitForSeconds(duration);
		
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().ScaleChangetoZero ();
		GameObject.Find ("gamecontroller").GetComponent<gamecntroler> ().timeoverdialog.SetActive(true);
		Time.timeScale = 0.0f;
		
		
		
	}
}
