/*
 * Same ammo logic as the other gun scripts, but each shot that has ammo also plays the M16_fire
 * animation; Update refreshes the count shown on the UI text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Assault : MonoBehaviour {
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
			animation.Play("M16_fire");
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
		// The refill to 30 happens only when the gun is empty, so reloading with rounds left still
		// shows the ad but keeps the current count.
		if (maxBullet==0){
			maxBullet = 30;
		}
	}	
}
