/*
 * Runs a single parking level inside the gameplay scene. Start enables the chosen car, picks one
 * of two environment roots, activates the level object named by the true levelselection flag and
 * puts the player car at that level's start pose. Each frame Update turns three crashes into a
 * failure, and on failure or completion, which healthbar raises, loads the result scene, banks the
 * score and saves the level as done. It also answers healthbar's secondparking and thirdparking
 * flags by revealing the next target spot and a notice that secondparkoffcall hides later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class gameplay : MonoBehaviour
{
	public GameObject level1,level2,level3,level4,level5,level6,level7,level8;
	public GameObject level9,level10,level11,level12,level13,level14,level15,level16;
	public GameObject level17,level18,level19,level20,level21,level22,level23,level24;
	public GameObject level25,level26,level27,level28,level29,level30;
	public static bool fail = false;
	public static bool complete = false;

	public GameObject secondparkl2,secondparkl6,secondparkl8,secondparkl12,secondparkl13;
	public GameObject secondparkl14,secondparkl16,secondparkl20,secondparkl22,secondparkl23;
	public GameObject secondparkl24,secondparkl25,nextpark,hb;
	public GameObject tkimg , rpt,pausepanel;
	public GameObject thirdparkl12,thirdparkl16,thirdparkl24;

	public GameObject t1,t2,t3,t4,t5,t6,t7,t8,t9,t10,t11,t12,t13,t14,t15,t16;

	public GameObject l13car1,l13car2,l25car1,l30car;

	public GameObject scene1,scene2;
	public GameObject playercar;
	public GameObject click,danger;
	public GameObject lvlobj;
	/// <summary>
	/// count holds the crashes in this level; as an instance field it starts at 0 with each scene
	/// load, and reaching 3 fails the level.
	/// </summary>
	int count;
	bool crashcounted;
	public Text collisiontxt;
	public GameObject[] cars;

	/// <summary>
	/// Static so the failcomplete scene can still read them after this scene unloads; balance is
	/// the running total that was last saved.
	/// </summary>
	public static float score,balance;
	void Start()
	{
		Time.timeScale = 1;
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft ();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();

		// Counter 0 always activates car 0; counters 1 to 4 activate their car only when its
		// PlayerPrefs unlock key is 1, and then turn car 0 off.
		if(CarSelection.Counter == 0){
			cars [0].SetActive (true);
		}
		if (CarSelection.Counter == 1 && PlayerPrefs.GetInt ("car2") == 1) {
			cars [1].SetActive (true);
			cars [0].SetActive (false);
		}
		if (CarSelection.Counter == 2 && PlayerPrefs.GetInt ("car3") == 1) {
			cars [2].SetActive (true);
			cars [0].SetActive (false);
		}
		if (CarSelection.Counter == 3 && PlayerPrefs.GetInt ("car4") == 1) {
			cars [3].SetActive (true);
			cars [0].SetActive (false);
		}
		if (CarSelection.Counter == 4 && PlayerPrefs.GetInt ("car5") == 1) {
			cars [4].SetActive (true);
			cars [0].SetActive (false);
		}


		// FindWithTag returns only active objects, so this lookup must follow the car activation
		// above to find the selected car.
		playercar = GameObject.FindWithTag ("Player");
		scene1.SetActive (true);
		scene2.SetActive (false);
		collisiontxt.text = "" + count;
		// fail and complete are static and keep their last values across scene loads; left set,
		// they would make Update send the player straight back to the result screen.
		fail = false;
		complete = false ;
		crashcounted = false;
		// These are independent ifs that rely on failcomplete.next keeping one level flag on at a
		// time. Levels that set no position here, such as 1, 4 and 8, keep the car where the scene
		// placed it.
		if(levelselection.lvl1){
			level1.SetActive (true);
		}
		if(levelselection.lvl2)
		{
			level2.SetActive (true);
			playercar.transform.position = new Vector3 (10.82f, 0, 24.69f);
			playercar.transform.localEulerAngles = new Vector3 (0, -90, 0);
		}
		if(levelselection.lvl3)
		{
			level3.SetActive (true);
			playercar.transform.position = new Vector3 (-5f, 0, 11f);
			playercar.transform.localEulerAngles = new Vector3 (0, 90, 0);
		}
		if(levelselection.lvl4)
		{
			level4.SetActive (true);
		}
		if(levelselection.lvl5)
		{
			level5.SetActive (true);
			playercar.transform.position = new Vector3(10.82f, 0, 6.61f);
			playercar.transform.localEulerAngles = new Vector3 (0, -90, 0);


		}
		if(levelselection.lvl6)
		{
			level6.SetActive (true);
			playercar.transform.position = new Vector3 (10.82f, 0, 6.61f);
			playercar.transform.localEulerAngles = new Vector3 (0, -90, 0);


		}
		if(levelselection.lvl7)
		{
			level7.SetActive (true);
			playercar.transform.position = new Vector3(-30, 3.27946f, 29.74f);
			playercar.transform.localEulerAngles = new Vector3 (0, 90, 0);

		}
		if(levelselection.lvl8)
		{
			level8.SetActive (true);
		}
		if(levelselection.lvl9)
		{
			level9.SetActive (true);
			playercar.transform.position = new Vector3 (10.82f, 0, 6.61f);
			playercar.transform.localEulerAngles = new Vector3 (0, -90, 0);

		}
		if(levelselection.lvl10)
		{
			level10.SetActive (true);
		}
		if(levelselection.lvl11)
		{
			level11.SetActive (true);
			playercar.transform.position = new Vector3 (-4.5f, 0, 59.5f);
			playercar.transform.localEulerAngles = new Vector3 (0, 90, 0);

		}
		if(levelselection.lvl12)
		{
			level12.SetActive (true);
			playercar.transform.position = new Vector3(-5f, 0, 14.23f);
			playercar.transform.localEulerAngles = new Vector3 (0, 90, 0);


		}
		if(levelselection.lvl13)
		{
			level13.SetActive (true);

			// Only level 13 enables these wheelrotation components and the two BezierMover
			// components.
			t1.gameObject.GetComponent<wheelrotation> ().enabled = true;
			t2.gameObject.GetComponent<wheelrotation> ().enabled = true;
			t3.gameObject.GetComponent<wheelrotation> ().enabled = true;
			t4.gameObject.GetComponent<wheelrotation> ().enabled = true;
			t5.gameObject.GetComponent<wheelrotation> ().enabled = true;
			t6.gameObject.GetComponent<wheelrotation> ().enabled = true;
			t7.gameObject.GetComponent<wheelrotation> ().enabled = true;
			t8.gameObject.GetComponent<wheelrotation> ().enabled = true;
			l13car1.gameObject.GetComponent<BezierMover> ().enabled = true;
			l13car2.gameObject.GetComponent<BezierMover> ().enabled = true;
			playercar.transform.position = new Vector3(-4.5f, 0, 11f);
			playercar.transform.localEulerAngles = new Vector3 (0, 90, 0);

		}
		if(levelselection.lvl14)
		{
			level14.SetActive (true);
			playercar.transform.position = new Vector3(-30, 3.27946f, 29.74f);
			playercar.transform.localEulerAngles = new Vector3 (0, 90, 0);

		}
		if(levelselection.lvl15)
		{
			level15.SetActive (true);
		}
		if(levelselection.lvl16)
		{
			level16.SetActive (true);
			playercar.transform.position = new Vector3(-4.5f, 3.27946f, 33f);
			playercar.transform.localEulerAngles = new Vector3 (0, 90, 0);

		}
		if(levelselection.lvl17)
		{
			level17.SetActive (true);
		}
		if(levelselection.lvl18)
		{
			level18.SetActive (true);
			// lvlobj is enabled for levels 18, 19 and 20 only.
			lvlobj.SetActive (true);
			playercar.transform.position = new Vector3(12f, 0, -6f);
			playercar.transform.localEulerAngles = new Vector3 (0, 0, 0);

		}
		if(levelselection.lvl19)
		{
			lvlobj.SetActive (true);
			level19.SetActive (true);
			playercar.transform.position = new Vector3(-30, 3.27946f, 29.74f);
			playercar.transform.localEulerAngles = new Vector3 (0, 90, 0);

		}
		if(levelselection.lvl20)
		{
			level20.SetActive (true);
			lvlobj.SetActive (true);

		}
		if(levelselection.lvl21)
		{
			// Levels 21 to 30 swap scene1 for scene2 and set no car position of their own.
			scene2.SetActive (true);
			scene1.SetActive (false);
			level21.SetActive (true);

		}
		if(levelselection.lvl22)
		{
			scene2.SetActive (true);
			scene1.SetActive (false);
			level22.SetActive (true);

		}
		if(levelselection.lvl23)
		{
			scene2.SetActive (true);
			scene1.SetActive (false);
			level23.SetActive (true);

		}
		if(levelselection.lvl24)
		{
			scene2.SetActive (true);
			scene1.SetActive (false);
			level24.SetActive (true);

		}
		if(levelselection.lvl25)
		{
			scene2.SetActive (true);
			scene1.SetActive (false);
			level25.SetActive (true);
			t9.gameObject.GetComponent<wheelrotation> ().enabled = true;
			t10.gameObject.GetComponent<wheelrotation> ().enabled = true;
			t11.gameObject.GetComponent<wheelrotation> ().enabled = true;
			t12.gameObject.GetComponent<wheelrotation> ().enabled = true;

		}
		if(levelselection.lvl26)
		{
			scene2.SetActive (true);
			scene1.SetActive (false);
			level26.SetActive (true);

		}
		if(levelselection.lvl27)
		{
			scene2.SetActive (true);
			scene1.SetActive (false);
			level27.SetActive (true);

		}
		if(levelselection.lvl28)
		{
			scene2.SetActive (true);
			scene1.SetActive (false);
			level28.SetActive (true);

		}
		if(levelselection.lvl29)
		{
			scene2.SetActive (true);
			scene1.SetActive (false);
			level29.SetActive (true);

		}
		if(levelselection.lvl30)
		{
			scene2.SetActive (true);
			scene1.SetActive (false);
			level30.SetActive (true);

			t13.gameObject.GetComponent<wheelrotation> ().enabled = true;
			t14.gameObject.GetComponent<wheelrotation> ().enabled = true;
			t15.gameObject.GetComponent<wheelrotation> ().enabled = true;
			t16.gameObject.GetComponent<wheelrotation> ().enabled = true;


		}
		// This check runs after every level block, so the single scene2 start pose applies to all
		// of levels 21 to 30.
		if(scene2.activeInHierarchy)
		{
			playercar.transform.position = new Vector3(-53.94f, 20.485f, -7.52f);
			playercar.transform.localEulerAngles = new Vector3 (0, 180, 0);

		}
	}
	void Update(){
		if(count == 3){
			fail = true;
		}
		// Application.LoadLevel does not stop this method, so the score banking and unlock saves
		// below still run on the frame that sees complete.
		if(fail || complete){
			Application.LoadLevel ("failcomplete");
		}
		if(complete){


			// Fewer crashes earn more: 0 gives 500, 1 gives 300, 2 gives 100. With one crash and a
			// saved highscore of 1200, balance becomes 1500 and is stored back.
			if(count == 0){
				score = 500;
			}
			if(count == 1){
				score = 300;
			}
			if(count == 2){
				score = 100;
			}
				
			// highscore works as a running total: each completion adds to it rather than keeping
			// the best single score.
			balance = score + PlayerPrefs.GetFloat ("highscore");
			PlayerPrefs.SetFloat ("highscore", balance);
			count = 0;
		}

		// healthbar raises this once the bar empties on the first spot of a multi-spot level; the
		// matching second spot appears, the health bar hides and the nextpark notice shows until
		// secondparkoffcall hides it.
		if(healthbar.secondparking){
			
			if(levelselection.lvl2)
			{
				secondparkl2.SetActive (true);
			}
			if(levelselection.lvl6)
			{
				secondparkl6.SetActive (true);

			}
			if(levelselection.lvl8)
			{
				secondparkl8.SetActive (true);

			}
			if(levelselection.lvl12)
			{
				secondparkl12.SetActive (true);

			}
			if(levelselection.lvl13)
			{
				secondparkl13.SetActive (true);

			}
			if(levelselection.lvl14)
			{
				secondparkl14.SetActive (true);

			}
			if(levelselection.lvl16)
			{
				secondparkl16.SetActive (true);

			}
			if(levelselection.lvl20)
			{
				secondparkl20.SetActive (true);

			}
			if(levelselection.lvl22)
			{
				secondparkl22.SetActive (true);

			}
			if(levelselection.lvl23)
			{
				secondparkl23.SetActive (true);

			}
			if(levelselection.lvl24)
			{
				secondparkl24.SetActive (true);

			}
			if(levelselection.lvl25)
			{
				secondparkl25.SetActive (true);

			}
			hb.SetActive (false);
			nextpark.SetActive (true);
			StartCoroutine ("secondparkoffcall");
		}
		// Same pattern for the third spot, which only levels 12, 16 and 24 have.
		if(healthbar.thirdparking){
			if(levelselection.lvl12)
			{
				thirdparkl12.SetActive (true);
			}
			if(levelselection.lvl16)
			{
				thirdparkl16.SetActive (true);
			}
			if(levelselection.lvl24)
			{
				thirdparkl24.SetActive (true);
			}
			hb.SetActive (false);
			nextpark.SetActive (true);
			StartCoroutine ("secondparkoffcall");
		}

		// Each active level writes its own key, l1 to l30, as 1 once complete is set, recording
		// that the level was completed.
		if (level1.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l1", 1);
		}
		if (level2.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l2", 1);
		}
		if (level3.activeInHierarchy && complete) {
			PlayerPrefs.SetInt ("l3", 1);
		}
		if (level4.activeInHierarchy && complete) {
			print ("123");
			PlayerPrefs.SetInt ("l4", 1);
		}
		if (level5.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l5", 1);
		}
		if (level6.activeInHierarchy && complete) {
			PlayerPrefs.SetInt ("l6", 1);
		}
		if (level7.activeInHierarchy && complete) {
			PlayerPrefs.SetInt ("l7", 1);
		}
		if (level8.activeInHierarchy && complete) {
			PlayerPrefs.SetInt ("l8", 1);
		}
		if (level9.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l9", 1);
		}
		if (level10.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l10", 1);
		}
		if (level11.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l11", 1);
		}
		if (level12.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l12", 1);
		}
		if (level13.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l13", 1);
		}
		if (level14.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l14", 1);
		}
		if (level15.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l15", 1);
		}
		if (level16.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l16", 1);
		}
		if (level17.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l17", 1);
		}
		if (level18.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l18", 1);
		}
		if (level19.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l19", 1);
		}
		if (level20.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l20", 1);
		}
		if (level21.activeInHierarchy && complete) {
			PlayerPrefs.SetInt ("l21", 1);
		}
		if (level22.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l22", 1);
		}
		if (level23.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l23", 1);
		}
		if (level24.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l24", 1);
		}
		if (level25.activeInHierarchy && complete) {

			PlayerPrefs.SetInt ("l25", 1);
		}
		if (level26.activeInHierarchy && complete) {
		
			PlayerPrefs.SetInt ("l26", 1);
		}
		if (level27.activeInHierarchy && complete) {
		
			PlayerPrefs.SetInt ("l27", 1);
		}
		if (level28.activeInHierarchy && complete) {
		
			PlayerPrefs.SetInt ("l28", 1);
		}
		if (level29.activeInHierarchy && complete) {
		
			PlayerPrefs.SetInt ("l29", 1);
		}
		if (level30.activeInHierarchy && complete) {
		
			PlayerPrefs.SetInt ("l30", 1);
		}


	}
	/// <summary>
	/// Hides nextpark, tkimg and rpt for all three notices. WaitForSeconds counts scaled time, so
	/// under the 0.01 pause scale the 2 seconds last about 200 real seconds.
	/// </summary>
	IEnumerator secondparkoffcall(){
		yield return new WaitForSeconds (2f);
		nextpark.SetActive (false);
		tkimg.SetActive (false);
		rpt.SetActive (false);
	}

	void OnTriggerEnter(Collider col){
		// Destroying the trigger makes each Finish or reversepark marker show its notice only
		// once; the coroutine then hides it after 2 seconds.
		if(col.gameObject.tag == "Finish")
		{
			tkimg.SetActive (true);
			Destroy (col.gameObject);
			StartCoroutine ("secondparkoffcall");
		}
		if(col.gameObject.tag == "reversepark")
		{
			rpt.SetActive (true);
			Destroy (col.gameObject);
			StartCoroutine ("secondparkoffcall");
		}
	}

/// <summary>
/// crashcounted limits the count to one per contact; OnCollisionExit clears it, so the next crash
/// counts again.
/// </summary>
void OnCollisionStay(Collision col) {
		if(col.gameObject.tag == "accident"){
			// The audio and danger marker stay on for every frame of contact with an
			// accident-tagged body and go off in OnCollisionExit.
			click.gameObject.GetComponent<AudioSource> ().enabled = true; 
			danger.SetActive (true);
			if (!crashcounted) {
				// The third counted contact brings count to 3, which Update turns into a fail on
				// its next run.
				count++;
				collisiontxt.text = "" + count;
				crashcounted = true;
			}
		}
	}
	void OnCollisionExit(Collision col) {
		if(col.gameObject.tag == "accident"){
			
			click.gameObject.GetComponent<AudioSource> ().enabled = false;
			crashcounted = false;
			danger.SetActive (false);
		}
	}
	public void restart(){
		// Reloads the current scene by index; the levelselection flags are untouched, so the same
		// level is rebuilt.
		Application.LoadLevel (Application.loadedLevel);
	}

	public void resume(){
		Time.timeScale = 1;
		pausepanel.SetActive (false);
	}
	public void home(){
		Application.LoadLevel ("Loading");
	}
	public void pause(){
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.Pause);
		// resume restores 1; this scene's Start and the result scene's Start also set 1, so a
		// reload after pausing starts at normal speed.
		Time.timeScale = 0.01f;
		pausepanel.SetActive (true);
	}

}
