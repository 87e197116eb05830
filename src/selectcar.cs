/*
 * Drives a car selection screen that steps through five car models with next and back, showing
 * each car's stats on three sliders. Unlock state lives in PlayerPrefs flags. A car whose flag is
 * 0 shows a lock panel and an ad button instead of select1. The ad button path checks
 * connectivity, unlocks the car on show and then shows an ad. The chosen car is passed on through
 * GameManager.instance.carsno, which is set only when an unlocked car is on show.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class selectcar : MonoBehaviour {
	/// <summary>
	/// PlayerPrefs keys for the unlock flags of the four lockable cars, where 1 means unlocked;
	/// renaming a key loses saved progress.
	/// </summary>
	private const string CAR2_UNLOCKED = "CAR2_asd";
	private const string CAR3_UNLOCKED = "CAR3_123";
	private const string CAR4_UNLOCKED = "CAR4_1234";
	private const string CAR5_UNLOCKED = "CAR4_123456";
	
	private const string ONCE = "ONCE";
	
	public GameObject car;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject lock_main;
	public GameObject select1;
	public GameObject next1;
	public GameObject back1;
	public GameObject adbutt;
	/// <summary>
	/// i is the index of the car on show, from 0 for car to 4 for car4; a is raised only when next
	/// reaches index 1 and is reset only in Start.
	/// </summary>
	int i;
	int a;
	
	public GameObject adimage;
	
	
	public Slider speed1;
	public Slider stering1;
	public Slider break1is;
	
	public static int b  = 0;
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so only the first launch seeds every unlock
	/// flag to 0 and sets ONCE to 100, which keeps later launches from wiping unlocks.
	/// </summary>
	void Start () {
		
		if(PlayerPrefs.GetInt(ONCE)==0)
		{
			PERMENANT_VAR();
			
		}
		
		back1.SetActive(false);
		i=0;
		a =0;
		b=0;
		GameManager.instance.carsno=0;
		lock_main.SetActive (false);
		adbutt.SetActive (false);
		speed1.value = 60;
		stering1.value=50;
		break1is.value=40;
		
		select1.SetActive(true);
		
	}
	public void adButton1()
	{
		Debug.Log ("ok2");
		StartCoroutine (HasConnection ());
	}
	
	void hideadbutton()
	{
		adbutt.SetActive(false);
		
	}
	private void giveReward() {
		adbutton();
		hideadbutton();
	}
	
	
	/// <summary>
	/// Any downloaded bytes count as a connection and unlock the current car through giveReward;
	/// otherwise adNotReady shows adimage, and wait hides it 5 seconds later.
	/// </summary>
	IEnumerator HasConnection()
	{
		WWW www = new WWW("http://www.google.com");
		yield return www;
		if(www.isDone && www.bytesDownloaded > 0)
		{
			adimage.SetActive (false);
			giveReward(); 
			
		}
		else
		{
			adNotReady ();
		}
		
		
		// With zero bytes the else branch above has already run, so adNotReady runs a second time
		// here.
		if(www.isDone && www.bytesDownloaded == 0)
		{
			print ("no connection");
			
			adNotReady ();
		}
	}
	
	void adNotReady()
	{
		adimage.SetActive(true);
		
		Invoke("wait",5);
	}
	
	
	
	
	void PERMENANT_VAR()
	{
		PlayerPrefs.SetInt (ONCE,100);
		PlayerPrefs.SetInt(CAR2_UNLOCKED,0);
		PlayerPrefs.SetInt(CAR3_UNLOCKED,0);
		PlayerPrefs.SetInt(CAR4_UNLOCKED,0);
		PlayerPrefs.SetInt(CAR5_UNLOCKED,0);
	}
	
	
	// Update is called once per frame
	void Update () {
		// Set every frame, so landscape-left is reapplied even if something changes it.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	public void wait()
	{
		adimage.SetActive(false);
	}
	
	
	void play_ad()
	{
		adimage.SetActive (false);
		lock_main.SetActive (false);
		adbutt.SetActive (false);
		select1.SetActive (true);
		AdsManager.Instance.ShowHeyzappadd ();
		
	}
	
	void after_ad()
	{
		
	}
	
	void error_msg()
	{
		
	}
	/// <summary>
	/// Unlocks car i only in order: every lower car's flag must be 1 and its own flag not 1, so at
	/// i=3 both CAR2 and CAR3 must be set. At i=0 nothing happens, and carsno is not touched here.
	/// </summary>
	public void adbutton()
	{
		adimage.SetActive (false);
		
		if (i==1)
		{
			
			if(PlayerPrefs.GetInt(CAR2_UNLOCKED)!=1)
			{
				PlayerPrefs.SetInt(CAR2_UNLOCKED,1);
				play_ad();
			}
			
		}
		else if (i==2)
		{
			
			if(PlayerPrefs.GetInt(CAR2_UNLOCKED)==1 && PlayerPrefs.GetInt(CAR3_UNLOCKED)!=1)
			{
				PlayerPrefs.SetInt(CAR3_UNLOCKED,1);
				play_ad();
			}
			else
			{
				error_msg();
			}
			
			
			
		}
		else if (i==3)
		{
			
			Debug.Log ("ok");
			
			if(PlayerPrefs.GetInt(CAR2_UNLOCKED)==1 && PlayerPrefs.GetInt(CAR3_UNLOCKED)==1 && PlayerPrefs.GetInt(CAR4_UNLOCKED)!=1)
			{
				PlayerPrefs.SetInt(CAR4_UNLOCKED,1);
				play_ad();
			}
			
			else
			{
				error_msg();
			}
			
			
		}
		else if (i==4)
		{
			
			Debug.Log ("ok");
			
			if(PlayerPrefs.GetInt(CAR2_UNLOCKED)==1 && PlayerPrefs.GetInt(CAR3_UNLOCKED)==1 && PlayerPrefs.GetInt(CAR4_UNLOCKED)==1 && PlayerPrefs.GetInt(CAR5_UNLOCKED)!=1)
			{
				PlayerPrefs.SetInt(CAR5_UNLOCKED,1);
				play_ad();
			}
			else
			{
				error_msg();
			}
			
			
			
			
		}
	}
	public void backlevel()
	{
		SceneManager.LoadScene(0);
	}
	
	public void nextlevel()
	{
		SceneManager.LoadScene(2);
	}
	
	/// <summary>
	/// Hiding select1 is what keeps a locked car from being chosen.
	/// </summary>
	private void lock_show()
	{
		
		lock_main.SetActive(true);
		adbutt.SetActive(true);
		
		
		select1.SetActive (false);
		
		
	}
	
	private void unlock_show()
	{
		lock_main.SetActive (false);
		adbutt.SetActive(false);
		
		select1.SetActive (true);
	}
	
	
	/// <summary>
	/// Each index swaps out the previous model, sets slider stats and sets carsno only if that
	/// car's flag is not 0. For example, from i=1 with CAR3 locked, i becomes 2 and car2 shows at
	/// 80/70/90 while carsno keeps its earlier value. At i==4 the next button is hidden.
	/// </summary>
	public void next()
	{
		
		
		adimage.SetActive (false);
		
		i++;
		if (i==1)
		{
			
			
			if(PlayerPrefs.GetInt(CAR2_UNLOCKED)==0)
			{
				
				lock_show();
				
			}
			else{
				
				GameManager.instance.carsno=1;
				Debug.Log("carno  "+GameManager.instance.carsno);
				unlock_show();
				
			}
			Debug.Log ("thhh"+i);
			
			
			car.SetActive (false);
			car1.SetActive (true);
			
			
			
			
			speed1.value=60;
			stering1.value=70;
			break1is.value=80;
			a++;
			back1.SetActive(true);
			
			
		}
		
		else if(i == 2)
		{
			
			
			if(PlayerPrefs.GetInt(CAR3_UNLOCKED)==0)
			{
				
				lock_show();
				
			}
			else{
				
				
				GameManager.instance.carsno=2;
				Debug.Log("carno  "+GameManager.instance.carsno);
				unlock_show();
				
			}
			
			Debug.Log (i);
			
			
			Debug.Log ("thhh2  "+i);
			
			car1.SetActive (false);
			
			car2.SetActive (true);
			
			
			speed1.value=80;
			stering1.value=70;
			break1is.value=90;
			
			
		}
		else if (i==3)
		{
			if(PlayerPrefs.GetInt(CAR4_UNLOCKED)==0)
			{
				
				lock_show();
				
			}
			else{
				GameManager.instance.carsno = 3;
				Debug.Log ("carno  "+GameManager.instance.carsno);
				
				unlock_show();
				
				
			}
			
			
			
			Debug.Log (i);
			Debug.Log ("thhh"+i);
			
			
			car2.SetActive (false);
			
			car3.SetActive (true);
			
			speed1.value=90;
			stering1.value=80;
			break1is.value=70;
		}
		else if(i == 4)
		{
			if(PlayerPrefs.GetInt(CAR5_UNLOCKED)==0)
			{
				
				lock_show();
				
			}
			
			else
			{
				GameManager.instance.carsno = 4;
				Debug.Log("carno  "+GameManager.instance.carsno);
				unlock_show();
				
			}
			
			
			
			Debug.Log (i);
			Debug.Log ("thhh"+i);
			
			car3.SetActive (false);
			
			
			car4.SetActive (true);
			
			speed1.value = 90;
			stering1.value = 90; 
			break1is.value = 100;
			next1.SetActive (false);
		}
		
	}
	
	
	
	
	
	/// <summary>
	/// Fixes the next1 and back1 buttons for the current index, calls back when a is not 0, and
	/// then toggles the models for the index it lands on. For example, at i=1 back1 is hidden, back
	/// moves i to 0 and car returns.
	/// </summary>
	public void backxxx()
	{
		if(i==2)
		{
			if(PlayerPrefs.GetInt(CAR2_UNLOCKED)==0)
			{
				
				lock_show();
				
			}
			next1.SetActive (true);
		}
		else if(i==1)
		{
			back1.SetActive(false);
			next1.SetActive(true);
		}
		if(a==2)
		{
			Debug.Log ("aya");
			next1.SetActive(true);
		}
		if(a!=0)
		{
			
			back();
			
			if(i==0){
				lock_main.SetActive(false);
				select1.SetActive (true);
				adbutt.SetActive(false);
				
				car.SetActive (true);
				car1.SetActive (false);
				
				
			}
			else if(i==1)
			{
				car1.SetActive (true);
				car2.SetActive (false);
			}
		}
	}
	
	/// <summary>
	/// The ifs are tested after the decrement, so only one branch matches. Each branch repeats the
	/// slider values next uses for that index, so a car's stats must be edited in both methods.
	/// </summary>
	public void back()
	{
		
		adimage.SetActive (false);
		
		
		i--;
		print ("value ======  "+ i);
		
		print ("value ======  "+ PlayerPrefs.GetInt(CAR2_UNLOCKED));
		
		if(i==3)
		{
			if(PlayerPrefs.GetInt(CAR4_UNLOCKED)==0)
			{
				
				lock_show();
				
			}
			else{
				GameManager.instance.carsno = 3;
				Debug.Log("carno  "+GameManager.instance.carsno);
				unlock_show();
				
			}
			
			
			Debug.Log (i);
			
			
			
			car4.SetActive (false);
			
			car3.SetActive (true);
			
			speed1.value = 90;
			stering1.value = 80; 
			break1is.value = 70;
			next1.SetActive(true);
			back1.SetActive(true);
		}
		
		if(i== 2)
		{
			
			if(PlayerPrefs.GetInt(CAR3_UNLOCKED)==0)
			{
				
				lock_show();
				
			}
			else{
				GameManager.instance.carsno=2;
				Debug.Log("carno  "+GameManager.instance.carsno);
				unlock_show();
				
			}
			Debug.Log (i);
			
			
			car3.SetActive (false);
			
			car2.SetActive (true);
			
			speed1.value=80;
			stering1.value=70;
			break1is.value=90;
			next1.SetActive(true);
			back1.SetActive(true);
			
		}
		
		if(i== 1)
		{
			
			if(PlayerPrefs.GetInt(CAR2_UNLOCKED)==0)
			{
				
				lock_show();
				
			}
			
			else
			{
				
				GameManager.instance.carsno=1;
				Debug.Log("carno  "+GameManager.instance.carsno);
				unlock_show();
				
			}
			Debug.Log (i);
			
			
			car2.SetActive (false);
			
			car1.SetActive (true);
			
			speed1.value = 60;
			stering1.value = 70; 
			break1is.value = 80;
			next1.SetActive(true);
			back1.SetActive(true);
		}
		else if (i== 0)
		{
			
			GameManager.instance.carsno = 0;
			Debug.Log("carno  "+GameManager.instance.carsno);
			
			unlock_show();
			
			
			Debug.Log (i);
			
			
			car1.SetActive (false);
			car.SetActive (true);
			speed1.value = 60;
			stering1.value = 50; 
			break1is.value = 40; 
			next1.SetActive(true);
			back1.SetActive(false);
		}
		
	}
	
	
}
