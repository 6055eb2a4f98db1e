/*
 * Runs the car selection screen: the static Counter picks which entry of cars is shown, the arrow
 * buttons hide every car and step Counter, and Update each frame shows cars[Counter] with either
 * the Next button (owned) or the lock, buy button and price (not owned). Ownership is a
 * PlayerPrefs int flag per car, and btn_buy pays from gameplay.balance, saves the remainder as
 * highscore and starts a two-second result panel coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CarSelection : MonoBehaviour
{
		
		
		
		/// <summary>
		/// Counter 0 is the free first car; index n reads the ownership key car followed by n+1, so
		/// Counter 2 checks car3. Being static, it is shared with every other instance, and Start
		/// puts it back to 0.
		/// </summary>
		public static  int Counter = 0;
		
		[Header ("Cars")]
		[SerializeField]	public	GameObject[] cars;
		
		[Space (5)]	
		[Header ("Buttons")]
		[SerializeField]	public GameObject locked;
		public GameObject buy;
		public	GameObject btnNext;
		public GameObject LeftArrow;
		public GameObject RightArrow;
		
		
		[Space (5)]	
		[Header ("Panels")]	
		[SerializeField]	public GameObject unAableToPurchase;
		public	GameObject purchasesccessfully;
		public	GameObject purchasesPanel;
		
		[Space (5)]	
		[Header ("Others")]	
		[SerializeField]	public Text car_rates;
		public Text highscoretext;
		
		
		int Total;
		int seeAdd;
	
		// Use this for initialization
		void Start ()
		{
		// Time scale matters here because the WaitForSeconds delays in the panel coroutines use
		// scaled time and would not finish at scale 0.
		Time.timeScale=1;
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
		highscoretext.text = ""+ PlayerPrefs.GetFloat ("highscore");
		// gameplay.balance mirrors the saved highscore and is what btn_buy spends.
		gameplay.balance = PlayerPrefs.GetFloat ("highscore");
		Counter = 0;
		PlayerPrefs.SetInt("TotalScore",10000);
		
		
		// Counter was just set to 0, so this block always runs, hiding every car before showing
		// the first.
		if (Counter == 0) {
			foreach (GameObject car in cars) {
								car.SetActive (false);
						}
						cars [0].SetActive (true);
						locked.SetActive (false);
						buy.SetActive (false);
						LeftArrow.SetActive (false);
			RightArrow.SetActive (true);
						btnNext.SetActive (true);
				}
		}
		
		void Update ()
		{
		Total = PlayerPrefs.GetInt ("TotalScore");
		// The ads side raises cashincrement; the label is reloaded once from the saved value and
		// the flag cleared so it is not reread every frame.
		if (AdsManager.cashincrement) {
						highscoretext.text = "" + PlayerPrefs.GetFloat ("highscore");		
						AdsManager.cashincrement = false;
						}	
		// None of these blocks hides other cars; that relies on CounterLeft and CounterRight
		// deactivating all of them before Counter changes.
		if (Counter == 0) {
						cars [0].SetActive (true);
						locked.SetActive (false);
						buy.SetActive (false);
						LeftArrow.SetActive (false);
			RightArrow.SetActive (true);
						btnNext.SetActive (true);
			car_rates.enabled=true;
			car_rates.text = "Free";
						}		
		if (Counter == 1) {
						
			cars [1].SetActive (true);
			LeftArrow.SetActive (true);
			RightArrow.SetActive (true);
			// Owned: hide lock and buy, show Next, hide the price. Not owned: show lock and buy,
			// hide Next, show the price, which rises 2000, 5000, 10000, 15000 over indices 1 to 4.
			if (PlayerPrefs.GetInt ("car2") == 1) {
								locked.SetActive (false);			
								buy.SetActive (false);	
								btnNext.SetActive (true);	
				car_rates.enabled=false;
						} else {
								locked.SetActive (true);			
								buy.SetActive (true);
								btnNext.SetActive (false);
				car_rates.enabled=true;
				car_rates.text = 2000.ToString () + " Coins";
						}
				} 
		
		
		if (Counter == 2) {		
						
						cars [2].SetActive (true);
						LeftArrow.SetActive (true);
			RightArrow.SetActive (true);
						if (PlayerPrefs.GetInt ("car3") == 1) {				
								locked.SetActive (false);							
								buy.SetActive (false);		
								btnNext.SetActive (true);	
				car_rates.enabled=false;
						} else {	
								locked.SetActive (true);									
								buy.SetActive (true);
								btnNext.SetActive (false);	
				car_rates.enabled=true;
				car_rates.text = 5000.ToString () + " Coins";			
						}
				}
		
		if (Counter == 3) {
						
						cars [3].SetActive (true);
						LeftArrow.SetActive (true);
			RightArrow.SetActive (true);
						if (PlayerPrefs.GetInt ("car4") == 1) {				
								locked.SetActive (false);								
								buy.SetActive (false);	
								btnNext.SetActive (true);	
				car_rates.enabled=false;
						} else {		
								locked.SetActive (true);								
								buy.SetActive (true);
								btnNext.SetActive (false);
				car_rates.enabled=true;
				car_rates.text = 10000.ToString () + " Coins";
						}
				}
		
		if (Counter == 4) {	
						
			cars [4].SetActive (true);
						LeftArrow.SetActive (true);
			// Index 4 hides the right arrow, so that button is not offered past this car.
			RightArrow.SetActive (false);
						if (PlayerPrefs.GetInt ("car5") == 1) {				
								locked.SetActive (false);								
								buy.SetActive (false);	
								btnNext.SetActive (true);
				car_rates.enabled=false;
						} else {							
								locked.SetActive (true);					
								buy.SetActive (true);
								btnNext.SetActive (false);
				car_rates.enabled=true;
				car_rates.text = 15000.ToString () + " Coins";
						}
				}
		}
		
		/// <summary>
		/// Each branch repeats one rule for its index: if the car is not owned and balance covers
		/// the price, set its flag, subtract, save the remainder as highscore and show success;
		/// otherwise show the unable panel. Example: balance 6000 at Counter 2 leaves 1000 and sets
		/// car3 to 1. An owned car does nothing.
		/// </summary>
		public void btn_buy ()
		{
		if (Counter == 1) {
						if (PlayerPrefs.GetInt ("car2") != 1) {
				if(gameplay.balance >= 2000)
				{
									PlayerPrefs.SetInt ("car2", 1);		
				gameplay.balance -= 2000;
				PlayerPrefs.SetFloat("highscore",gameplay.balance);
				highscoretext.text = ""+ PlayerPrefs.GetFloat ("highscore");
									// The coroutine is started by name, so renaming my_method
									// breaks this call without a compile error.
									StartCoroutine ("my_method");		
									}
								else
				{
					unAableToPurchase.SetActive(true);
					StartCoroutine ("unable_purchase");
				}
				}
				}
		
		if (Counter == 2) {
						if (PlayerPrefs.GetInt ("car3") != 1) {
				
				if(gameplay.balance >= 5000)
				{				
									PlayerPrefs.SetInt ("car3", 1);			
					gameplay.balance -= 5000;
				PlayerPrefs.SetFloat("highscore",gameplay.balance);
				highscoretext.text = ""+ PlayerPrefs.GetFloat ("highscore");
									StartCoroutine ("my_method");		
									}

				else
				{
					unAableToPurchase.SetActive(true);
					StartCoroutine ("unable_purchase");
				}
						
						}
				}

		if (Counter == 3) {
						if (PlayerPrefs.GetInt ("car4") != 1) {
				
				if(gameplay.balance >= 10000)
				{
									PlayerPrefs.SetInt ("car4", 1);
					gameplay.balance -=10000;
					PlayerPrefs.SetFloat("highscore",gameplay.balance);
					highscoretext.text = ""+ PlayerPrefs.GetFloat ("highscore");
									StartCoroutine ("my_method");		
									}
				else
				{
					unAableToPurchase.SetActive(true);
					StartCoroutine ("unable_purchase");
				}
						
				}
				}
		
		if (Counter == 4) {
						if (PlayerPrefs.GetInt ("car5") != 1) {
								
				if(gameplay.balance >= 15000)
				{
									PlayerPrefs.SetInt ("car5", 1);	
													gameplay.balance -= 15000;
					PlayerPrefs.SetFloat("highscore",gameplay.balance);
					highscoretext.text = ""+ PlayerPrefs.GetFloat ("highscore");
									StartCoroutine ("my_method");		
									}
				else
				{
										unAableToPurchase.SetActive(true);
										StartCoroutine ("unable_purchase");
				}
						}
				}
		// Index 5 follows the same rule with price 20000 and key car6.
		if (Counter == 5) {
						if (PlayerPrefs.GetInt ("car6") != 1) {
				
				if(gameplay.balance >= 20000)
				{
									PlayerPrefs.SetInt ("car6", 1);			
									gameplay.balance -= 20000;
					PlayerPrefs.SetFloat("highscore",gameplay.balance);
					highscoretext.text = ""+ PlayerPrefs.GetFloat ("highscore");
									StartCoroutine ("my_method");		
									}								
				else
				{
					unAableToPurchase.SetActive(true);
					StartCoroutine ("unable_purchase");
				}
				
				}
				}
		}
		
		/// <summary>
		/// Update already hides buy on the next frame once the flag is set; this hides it again
		/// after the two-second success message.
		/// </summary>
		IEnumerator my_method ()
		{		
						purchasesccessfully.SetActive (true);
						yield return new WaitForSeconds (2);
						buy.SetActive (false);
						purchasesccessfully.SetActive (false);
				}
		
		/// <summary>
		/// The caller has already shown the panel; this only hides it after two seconds.
		/// </summary>
		IEnumerator unable_purchase ()
		{
						yield return new WaitForSeconds (2);
						unAableToPurchase.SetActive (false);
				}
		
		public void back ()
		{
					Application.LoadLevel ("MainMenu");		
					AdsManager.Instance.BackPress1 ();
		}
		
		public void next ()
		{
					// Both branches load the same scene, so storecheck does not change where Next
					// goes.
					if (mainmenu.storecheck) {
						Application.LoadLevel ("levelselection");		
					} else {
						Application.LoadLevel ("levelselection");		
					}
		}
		
		public void CounterLeft ()
		{	
						foreach (GameObject car in cars) {			
								car.SetActive (false);
						}
						if (Counter > 0) {				
								Counter--;				
									}
				}
		
		public void CounterRight ()
		{
						foreach (GameObject car in cars) {			
								car.SetActive (false);
						}
						if (Counter <= 6) {				
								Counter++;				
						}	
				}
		
		public	void buyCoins ()
		{
			purchasesPanel.SetActive (true);
		}
		
		public void backpanel ()
		{
			purchasesPanel.SetActive (false);
		}

}
