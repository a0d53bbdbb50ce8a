/*
 * Pistol version of the ammo logic: Shoot plays the TTFire animation and the fire clip while
 * rounds remain, Update keeps the UI text in step with the count, and two reload paths follow.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerShooting : MonoBehaviour {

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
			animation.Play("TTFire");
			audio.clip = clip1;
			audio.Play();
			maxBullet--;
			
		}else{
			audio.clip = clip2;
			audio.Play ();
		}
	}	
	/// <summary>
	/// Shows the ad on every call but refills to 30 only when the count is zero.
	/// </summary>
	public void Reload(){
		AdsManager.SharedObject().ShowAdmobInterstitial();
		if (maxBullet==0){
			maxBullet = 30;
		}
	}
	
	/// <summary>
	/// Unlike Reload, this always sets the count to 30, even with rounds left, so a partly used
	/// magazine is replaced.
	/// </summary>
	public void RewardedReload(){
		AdsManager.SharedObject().ShowAdmobInterstitial();
		maxBullet = 30;
	}
}
