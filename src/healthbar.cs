/*
 * Drains an Image fill bar each frame and, when it is empty while stay.otherpark is true, counts
 * one parking spot as done. Each level needs one, two or three spots: the first of several raises
 * secondparking, the second raises thirdparking or completes, and the last sets gameplay.complete.
 */
using UnityEngine;
using UnityEngine.UI;

public class healthbar : MonoBehaviour {

	private Image healthBar;
	float maxhealth = 100f;
	public static float health;
	public static bool secondparking,thirdparking;
	int count;
	// Use this for initialization
	void Start () {
		secondparking = false;
		thirdparking = false;
		health = 100;
		healthBar = GetComponent<Image>();
		health = maxhealth;

	}
	
	// Update is called once per frame
	void Update () {
		// Fill uses health before this frame's subtraction: 100 gives fill 1, after 50 steps of 2
		// health is 0, so the bar shows empty on the 51st frame.
		healthBar.fillAmount = health / maxhealth;
		health -= 2;
		if (healthBar.fillAmount <= 0 && stay.otherpark) {
			if(levelselection.lvl1 || levelselection.lvl3 || levelselection.lvl4 || levelselection.lvl5 || levelselection.lvl7 || levelselection.lvl9 || levelselection.lvl10 || levelselection.lvl11 || levelselection.lvl15 || levelselection.lvl17 || levelselection.lvl18 || levelselection.lvl19 || levelselection.lvl21 || levelselection.lvl26 || levelselection.lvl27 || levelselection.lvl28 || levelselection.lvl29)
			{
				gameplay.complete = true;
			}
			if(levelselection.lvl2 || levelselection.lvl6 || levelselection.lvl8 || levelselection.lvl13 || levelselection.lvl14 || levelselection.lvl20 || levelselection.lvl22 || levelselection.lvl23 || levelselection.lvl25 || levelselection.lvl30)
			{
				print ("enter");
				count++;
				if(count == 1){
					secondparking = true;
					// Clearing otherpark stops the still-empty bar from counting the same spot
					// again on the next frame.
					stay.otherpark = false;
				}
				if(count == 2)
				{
					gameplay.complete = true;
				}
			}
			if(levelselection.lvl12 || levelselection.lvl16 || levelselection.lvl24)
			{
				count++;
				if(count == 1){
					secondparking = true;
					stay.otherpark = false;
				}
				if (count == 2){
					thirdparking = true;
					stay.otherpark = false;
				}
				if(count == 3)
				{
					gameplay.complete = true;
				}
			}
		}
	}
}
