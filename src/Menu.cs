/*
 * On each scene load, Awake hides the per-day claimed markers and runs GiveDailyBonus, which
 * updates the streak keys in PlayerPrefs from the UTC date and, when a bonus is due, shows the
 * bonus panel, marks earlier days and adds the day's reward to TotalScore. Start then shows the
 * streak count read back from PlayerPrefs. Update hit-tests the claim button; a click stores the
 * offset expected at the next launch and marks today, and one second later ClaimBtnAction clears
 * CallTheDailyBonus and hides the panel. Because every value between launches lives in
 * PlayerPrefs, the streak's outcome depends on the order of bonus, claim and next launch.
 */
using UnityEngine;

/// <summary>
/// Daily login bonus kept in PlayerPrefs. DifferentDate is today's day-of-month minus TotalDays,
/// plus ValueToAdd after a month change, and Previousvalue is the offset expected at the next visit.
/// </summary>
public class Menu : MonoBehaviour {
	
	public GUIText HelpText,DayText,DailyCashText;
	
	//[Daily Bonus Variables]

	public GUITexture DailyBonusBg,DailyBonusClaimBtn,DailyBounsImg,DailyBonusFooter,DailyBonusHeader,DailyBounsImg1,DailyBounsImg2,DailyBonusClaimBtn2,VideoBg;
	public int differentDate;
	/// <summary>
	/// Set to true whenever this launch grants a bonus, whether the streak continues or restarts.
	/// </summary>
	public bool checktimebonus;
	public AudioClip ButtonActionSound;
	public int HowManyDays;
	public GameObject DailyBonusObject;
	public GUITexture Day1,Day2,Day3,Day4,Day5,Day6,Day7,DailyBonusAlpha,Day7More,TodaydayTex,Day1ClaimedImg,Day2ClaimedImg,Day3ClaimedImg,Day4ClaimedImg,Day5ClaimedImg,Day6ClaimedImg,Day7ClaimedImg;
	public GameObject DailyChallengeObject;
	/// <summary>
	/// Read once when the component is created, and in UTC, so days and months change at midnight
	/// UTC and stay fixed for the whole scene.
	/// </summary>
	private System.DateTime currentdate = System.DateTime.UtcNow;
	//[Gaming Variables]
	public GUIText GPlusText;
	bool videoOn=false;

	/// <summary>
	/// All seven claimed markers start hidden so that GiveDailyBonus, called last, turns on only
	/// those for days before today.
	/// </summary>
	void Awake() 
	{
		Debug.Log("TempForMonth"+PlayerPrefs.GetInt ("TempForMonth"));
		Day1ClaimedImg.enabled=false;
		Day2ClaimedImg.enabled=false;
		Day3ClaimedImg.enabled=false;
		Day4ClaimedImg.enabled=false;
		Day5ClaimedImg.enabled=false;
		Day6ClaimedImg.enabled=false;
		Day7ClaimedImg.enabled=false;
		VideoBg.enabled=false;
		GiveDailyBonus ();
	}

	
	void Start () {
		// Start runs after Awake, so this reads the streak count GiveDailyBonus has just set.
		HowManyDays = PlayerPrefs.GetInt ("CurrentDayCount") ;
		DayText.text = ("DAY "+HowManyDays);
		HelpText.enabled = false;
		HelpText.fontSize = Screen.width / 40;
		HelpText.text = string.Empty;
		

	}

	

	/// <summary>
	/// Must run before Start reads CurrentDayCount. It settles the month carry first, then anchors
	/// and recomputes DifferentDate, then picks a streak branch, and only then decides from
	/// CallTheDailyBonus whether to show the panel.
	/// </summary>
	private void GiveDailyBonus()
	{
		// A bonus given earlier today and not yet claimed: the same month and the same offset as at
		// the last launch. Its page shows again, but it is neither counted nor paid again.
		bool givenToday = (PlayerPrefs.GetInt ("CallTheDailyBonus") == 1) && (PlayerPrefs.GetInt ("MonthNumber") == currentdate.Month)
			&& (PlayerPrefs.GetInt ("DifferentDate") == currentdate.Day - PlayerPrefs.GetInt ("TotalDays") + PlayerPrefs.GetInt ("ValueToAdd"));

		// Month Code
		Debug.Log("MonthNew"+currentdate.Month);
		Debug.Log("MonthNew1"+currentdate.Month);

		// On a first launch MonthNumber is still 0, so recording the current month here keeps the
		// month step below from firing.
		if (PlayerPrefs.GetInt ("TempForMonth") == 0)
		{
			Debug.Log("FirstMonth");

			PlayerPrefs.SetInt ("MonthNumber", currentdate.Month);
			PlayerPrefs.SetInt ("ValueToAdd", PlayerPrefs.GetInt ("Previousvalue"));
			PlayerPrefs.SetInt ("TempForMonth", 1);
		}


		// When the month number goes down, as from December to January, the stored month is cleared
		// so that the next month step below runs as well.
		if (PlayerPrefs.GetInt ("MonthNumber") > currentdate.Month)
		{
			Debug.Log("Dec Month");
			PlayerPrefs.SetInt ("MonthNumber", 0);
		}

		// On the first visit in a new month this makes DifferentDate equal Previousvalue + day -
		// 1. Example: TotalDays 10 and a claim on March 31 (offset 21) left Previousvalue 22; on
		// April 1, ValueToAdd = 22 + 9 = 31 and DifferentDate = 1 - 10 + 31 = 22, so the streak
		// continues, while April 2 would give 23 and restart it.
		if (currentdate.Month > PlayerPrefs.GetInt ("MonthNumber"))
		{
			Debug.Log("NextMonth");
			PlayerPrefs.SetInt ("ValueToAdd", (PlayerPrefs.GetInt ("Previousvalue")+ (PlayerPrefs.GetInt ("TotalDays")-1)));
			PlayerPrefs.SetInt ("MonthNumber", currentdate.Month);
		}


		// Month Code

		Debug.Log("DayNumber"+currentdate.Day);
		
	

		// The stored DifferentDate from the last launch is read here, before it is recomputed. On
		// a first launch on the 10th, TotalDays becomes 10 and the new offset is 10 - 10 + 0 = 0,
		// matching Previousvalue 0, so day 1 starts.
		if ((PlayerPrefs.GetInt ("DifferentDate") == 0) && (PlayerPrefs.GetInt ("Previousvalue") == 0))
		{
			Debug.Log("aaaaaaaaaaaaaa");
			PlayerPrefs.SetInt ("TotalDays", currentdate.Day);
		}
		// ValueToAdd carries the offset over a month change.
		PlayerPrefs.SetInt ("DifferentDate", (currentdate.Day - PlayerPrefs.GetInt ("TotalDays") + PlayerPrefs.GetInt ("ValueToAdd")));

		
		Debug.Log("DifferentDate" + PlayerPrefs.GetInt ("DifferentDate"));

		// When the offset matches the stored one the streak continues. When it is larger a day was
		// skipped and the streak restarts at 1. When it is smaller, as on a same-day relaunch
		// after claiming, or the bonus was given today, both the count and CallTheDailyBonus stay
		// unchanged.
		if (!givenToday && (PlayerPrefs.GetInt ("DifferentDate") == PlayerPrefs.GetInt ("Previousvalue"))) 
		{
			Debug.Log ("NotSkippedDay");
			checktimebonus = true;
			// A value of 1 means granted but not yet claimed; it survives restarts until
			// ClaimBtnAction writes 0, which givenToday relies on.
			PlayerPrefs.SetInt ("CallTheDailyBonus",1);

			// Example: a claim on the 11th with TotalDays 10 left Previousvalue 2; on the 12th the
			// offset is 2, so CurrentDayCount goes from 2 to 3.
			PlayerPrefs.SetInt ("CurrentDayCount", (PlayerPrefs.GetInt ("CurrentDayCount") + 1));

		}

		else if (!givenToday && (PlayerPrefs.GetInt ("DifferentDate") > PlayerPrefs.GetInt ("Previousvalue"))) 
		{
			checktimebonus = true;
			Debug.Log ("GoBackToOneAgainSkippedDay");
			// Example: with that same state, returning on the 13th gives offset 3 > 2, so the
			// count restarts at 1 while TotalDays keeps its old anchor.
			PlayerPrefs.SetInt ("CurrentDayCount", 1);
			PlayerPrefs.SetInt ("CallTheDailyBonus",1);


		}

		// Neither streak branch writes the flag when it is already 0, so after a claim the panel
		// stays hidden for the rest of that day. MakeTheSleep starts a timer chain: 4 s here, then
		// 3 s to MakeTheStand and 4 s to MakeTheRest.
		if (PlayerPrefs.GetInt ("CallTheDailyBonus") == 0) 
		{
			Debug.Log ("Dont Call The Bonus Page");
			Invoke ("MakeTheSleep", 4);
			DailyBonusObject.gameObject.SetActive(false);
			
		}

		// At most one count block below matches. Each brings its Day texture forward by setting z
		// to 5, since GUI elements are drawn in z order, and moves the TodaydayTex marker to that
		// day's fixed viewport position.
		if (PlayerPrefs.GetInt ("CallTheDailyBonus") == 1) 
		{
			Debug.Log ("Call The Bonus Page");

			DailyBonusObject.gameObject.SetActive(true);

			if (PlayerPrefs.GetInt("CurrentDayCount") == 1)
			{
				Debug.Log("Day1");
				
				Day1.transform.position = new Vector3 (Day1.transform.position.x, Day1.transform.position.y, 5);
				TodaydayTex.transform.position = new Vector3 (0.08f, 0.35f, 7);
				// here you can give the daily bonus.
				if (!givenToday) PlayerPrefs.SetInt ("TotalScore", (PlayerPrefs.GetInt ("TotalScore") + 100)); // 100 for first day
				// The amount is shown even when givenToday skipped the payment; rewards are 100
				// times the streak day, up to 700 from day 7 on.
				DailyCashText.text= string.Empty+100;
				DailyCashText.fontSize = Screen.width / 35;
				
			}
			
			if (PlayerPrefs.GetInt("CurrentDayCount") == 2)
			{
				Debug.Log("Day2");
				
				Day2.transform.position = new Vector3 (Day2.transform.position.x, Day2.transform.position.y, 5);
				TodaydayTex.transform.position = new Vector3 (0.301f, 0.35f, 7);

				if (!givenToday) PlayerPrefs.SetInt ("TotalScore", (PlayerPrefs.GetInt ("TotalScore") + 200));
				DailyCashText.text= string.Empty+200;
				DailyCashText.fontSize = Screen.width / 35;

				Day1ClaimedImg.enabled=true;
				// Earlier days' markers get transform scale (0,0,1); a GUITexture's size is its
				// scale times the screen plus its pixel inset, so the inset alone sizes them.
				Day1ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
			}
			
			if (PlayerPrefs.GetInt("CurrentDayCount") == 3)
			{
				Debug.Log("Day3");
				
				Day3.transform.position = new Vector3 (Day3.transform.position.x, Day3.transform.position.y, 5);
				TodaydayTex.transform.position = new Vector3 (0.526f, 0.35f, 7);
				if (!givenToday) PlayerPrefs.SetInt ("TotalScore", (PlayerPrefs.GetInt ("TotalScore") + 300));
				DailyCashText.text= string.Empty+300;
				DailyCashText.fontSize = Screen.width / 35;

				Day1ClaimedImg.enabled=true;
				Day2ClaimedImg.enabled=true;

				Day1ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day2ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
			}
			
			if (PlayerPrefs.GetInt("CurrentDayCount") == 4)
			{
				Debug.Log("Day4");
				
				Day4.transform.position = new Vector3 (Day4.transform.position.x, Day4.transform.position.y, 5);
				TodaydayTex.transform.position = new Vector3 (0.75f, 0.35f, 7);
				if (!givenToday) PlayerPrefs.SetInt ("TotalScore", (PlayerPrefs.GetInt ("TotalScore") + 400));
				DailyCashText.text= string.Empty+400;
				DailyCashText.fontSize = Screen.width / 35;
				Day1ClaimedImg.enabled=true;
				Day2ClaimedImg.enabled=true;
				Day3ClaimedImg.enabled=true;

				Day1ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day2ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day3ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				
			}
			
			if (PlayerPrefs.GetInt("CurrentDayCount") == 5)
			{
				Debug.Log("Day5");
				
				Day5.transform.position = new Vector3 (Day5.transform.position.x, Day5.transform.position.y, 5);
				TodaydayTex.transform.position = new Vector3 (1.02f, 0.35f, 7);
				if (!givenToday) PlayerPrefs.SetInt ("TotalScore", (PlayerPrefs.GetInt ("TotalScore") + 500));
				DailyCashText.text= string.Empty+500;
				DailyCashText.fontSize = Screen.width / 35;
				Day1ClaimedImg.enabled=true;
				Day2ClaimedImg.enabled=true;
				Day3ClaimedImg.enabled=true;
				Day4ClaimedImg.enabled=true;

				Day1ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day2ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day3ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day4ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);

			}
			
			if (PlayerPrefs.GetInt("CurrentDayCount") == 6)
			{
				Debug.Log("Day6");
				Day6.transform.position = new Vector3 (Day6.transform.position.x, Day6.transform.position.y, 5);
				TodaydayTex.transform.position = new Vector3 (1.2657f, 0.35f, 7);
				if (!givenToday) PlayerPrefs.SetInt ("TotalScore", (PlayerPrefs.GetInt ("TotalScore") + 600));
				DailyCashText.text= string.Empty+600;
				DailyCashText.fontSize = Screen.width / 35;
				Day1ClaimedImg.enabled=true;
				Day2ClaimedImg.enabled=true;
				Day3ClaimedImg.enabled=true;
				Day4ClaimedImg.enabled=true;
				Day5ClaimedImg.enabled=true;

				Day1ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day2ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day3ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day4ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day5ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
			}
			
			if (PlayerPrefs.GetInt("CurrentDayCount") == 7)
			{
				Debug.Log("Day7");
				Day7.transform.position = new Vector3 (Day7.transform.position.x, Day7.transform.position.y, 5);
				TodaydayTex.transform.position = new Vector3 (1.501f, 0.35f, 7);
				if (!givenToday) PlayerPrefs.SetInt ("TotalScore", (PlayerPrefs.GetInt ("TotalScore") + 700));
				DailyCashText.text= string.Empty+700;
				DailyCashText.fontSize = Screen.width / 35;
				Day1ClaimedImg.enabled=true;
				Day2ClaimedImg.enabled=true;
				Day3ClaimedImg.enabled=true;
				Day4ClaimedImg.enabled=true;
				Day5ClaimedImg.enabled=true;
				Day6ClaimedImg.enabled=true;

				Day1ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day2ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day3ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day4ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day5ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day6ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				
			}
			if (PlayerPrefs.GetInt("CurrentDayCount") > 7)
			{
				Debug.Log("Day>7");
				
				// Past day 7, Day7More replaces the single-day textures and DayText is raised to z
				// 7 so the count draws above it.
				Day7More.transform.position = new Vector3 (Day7More.transform.position.x, Day7More.transform.position.y, 5);
				TodaydayTex.transform.position = new Vector3 (1.237f, 0.356f, 7);
				DayText.transform.position= new Vector3 (DayText.transform.position.x, DayText.transform.position.y, 7);
				if (!givenToday) PlayerPrefs.SetInt ("TotalScore", (PlayerPrefs.GetInt ("TotalScore") + 700));
				DailyCashText.text= string.Empty+700;
				DailyCashText.fontSize = Screen.width / 35;
				Day1ClaimedImg.enabled=true;
				Day2ClaimedImg.enabled=true;
				Day3ClaimedImg.enabled=true;
				Day4ClaimedImg.enabled=true;
				Day5ClaimedImg.enabled=true;
				Day6ClaimedImg.enabled=true;

				Day1ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day2ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day3ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day4ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day5ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				Day6ClaimedImg.transform.localScale=new Vector3(0f,0f,1f);
				
			}
			PlayerPrefs.SetInt ("CanPlayDailyChallenge", 1);
			Debug.Log("Call The Bonus Page");
		}


		Debug.Log ("PReviousValue"+ PlayerPrefs.GetInt ("Previousvalue"));
		Debug.Log ("MonthNumberPlayerPrefs"+PlayerPrefs.GetInt ("MonthNumber"));
	}
	

	
	void MakeTheSleep()
	{
		Invoke ("MakeTheStand", 3);
	}
	
	void MakeTheStand()
	{
		Invoke ("MakeTheRest", 4);
	}
	
	void MakeTheRest()
	{

	}

	// Update is called once per frame
	void Update () {
		
		// The claim button is hit-tested by hand; GetScreenRect and Input.mousePosition both use
		// screen pixels from the bottom left. isActiveAndEnabled turns false once the button is
		// disabled below, so one press claims once.
		if (DailyBonusClaimBtn.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)
		    && DailyBonusClaimBtn.isActiveAndEnabled)
		{
			// Claiming at offset 1 stores 2, which GiveDailyBonus compares with tomorrow's offset
			// to continue the streak.
			PlayerPrefs.SetInt ("Previousvalue", 1+PlayerPrefs.GetInt ("DifferentDate"));
			// Keeps the first-month block in GiveDailyBonus from running again.
			PlayerPrefs.SetInt ("TempForMonth", 1);

			if (PlayerPrefs.GetInt("CurrentDayCount") == 1)
			{
				Debug.Log("day1");
				Day1ClaimedImg.enabled=true;

			}
			if (PlayerPrefs.GetInt("CurrentDayCount") == 2)
			{
				Debug.Log("day1");
				Day2ClaimedImg.enabled=true;
				
			}
			if (PlayerPrefs.GetInt("CurrentDayCount") == 3)
			{
				Debug.Log("day1");
				Day3ClaimedImg.enabled=true;
				
			}
			if (PlayerPrefs.GetInt("CurrentDayCount") == 4)
			{
				Debug.Log("day1");
				Day4ClaimedImg.enabled=true;
				
			}
			if (PlayerPrefs.GetInt("CurrentDayCount") == 5)
			{
				Debug.Log("day1");
				Day5ClaimedImg.enabled=true;
				
			}
			if (PlayerPrefs.GetInt("CurrentDayCount") == 6)
			{
				Debug.Log("day1");
				Day6ClaimedImg.enabled=true;
				
			}
			// Day 7 and every later day share the seventh marker.
			if (PlayerPrefs.GetInt("CurrentDayCount") > 6)
			{
				Debug.Log("day1");
				Day7ClaimedImg.enabled=true;
				
			}
			
			// Disabled at once so later frames fail the check above; the panel closes one second
			// later in ClaimBtnAction.
			DailyBonusClaimBtn.enabled = false;
			Invoke("ClaimBtnAction",1.0f);
		}
		
	}
	
	void ClaimBtnAction()
	{
		// Clearing the flag makes a same-day relaunch see givenToday false and DifferentDate one
		// below the new Previousvalue, so neither streak branch runs and the panel stays hidden.
		// The test below reads back this value.
		PlayerPrefs.SetInt ("CallTheDailyBonus",0);

		if (PlayerPrefs.GetInt ("CallTheDailyBonus") == 0) 
		{
			Debug.Log ("Dont Call The Bonus Page");
			DailyBonusObject.gameObject.SetActive(false);
			DailyBonusBg.enabled = false;
			DailyBonusClaimBtn.enabled = false;
			DailyBounsImg.enabled = false;
			DailyBonusFooter.enabled = false;
			DailyBonusHeader.enabled = false;
			DayText.enabled = false;
			Debug.Log("DontCallTheVideoPage");
			// Restarts the same timer chain as a launch without a bonus.
			Invoke ("MakeTheSleep", 4);

		}
	}
}
