/*
 * Keeps one gun's ammo count: Shoot spends a round and plays the fire clip, or plays the empty
 * clip when the count is zero; Update shows the count on the UI text every frame; Reload shows an
 * interstitial ad and refills only an empty gun.
 */
using UnityEngine;
using UnityEngine.UI;

public class AkShooting : MonoBehaviour {
	public AudioClip clip1;
	public  AudioClip clip2;
	public float timeBetweenBullets = 0.15f;
	public int maxBullet = 15;
	float effectsDisplayTime = 0.2f;
	public Text uiText;
	float timer;
	int shootableMask;
	AudioSource gunAudio;
	Light gunLight;
	// Use this for initialization
	void Awake () {
		shootableMask = LayerMask.GetMask ("Shootable");
		gunAudio = GetComponent<AudioSource>();
		gunLight = GetComponent<Light>();
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		uiText.text = maxBullet.ToString ();
		// With the default values the window is 0.15 × 0.2 = 0.03 s after Shoot zeroes the timer,
		// so the light goes out soon after each shot.
		if (timer >= timeBetweenBullets * effectsDisplayTime)
		{
			DisableEffects ();
		}
	}
	public void DisableEffects ()
	{
		gunLight.enabled = false;
	}
	public void Shoot(){
		if (maxBullet>0){
			timer = 0f;
			audio.clip = clip1;
			audio.Play();
			maxBullet--;
			
		}else{
			audio.clip = clip2;
			audio.Play ();
		}
	}	
	public void Reload(){
		AdsManager.SharedObject().ShowAdmobInterstitial();
		if (maxBullet==0){
			maxBullet = 30;
		}
	}		
}
