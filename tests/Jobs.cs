/*
 * Each test gets a new scene from Scene.Build and sends Console output to a StringWriter. That
 * lets it check what the stubs print, such as shots, animations, ads and opened pages, along with
 * which objects are active and the gun scripts' fields. Buttons are pressed by reflection on Menu,
 * and gun scripts are reached as dynamic. Frames advances Engine.Run between steps so that Start,
 * Update and due Invoke calls happen.
 */
using UnityEngine;

/// <summary>One test a job, through the scene that the start builds. Each test gets a scene of its own.</summary>
public class Jobs {
	readonly Dictionary<string, GameObject> scene = Scene.Build ();
	readonly StringWriter output = new StringWriter ();

	public Jobs () { Console.SetOut (output); }

	void Press (string button) { typeof (Menu).GetMethod (button).Invoke (scene["Menu"].GetComponent<Menu> (), null); }
	bool Active (string name) { return scene[name].activeSelf; }
	void Frames (int frames, float deltaTime) { Engine.Run (scene.Values, frames, deltaTime); }
	/// <summary>
	/// Scene.Arm gives each model exactly one MonoBehaviour, the gun script, so the first one found
	/// is that script; dynamic reaches its fields without naming its type.
	/// </summary>
	dynamic Gun (string model) { return scene[model].GetComponent<MonoBehaviour> (); }

	[Fact]
	public void Guns_and_BackMain_switch_between_main_and_guns_menu () {
		Press ("Guns");
		Assert.False (Active ("mainMenu"));
		Assert.True (Active ("GunsMenu"));
		Press ("BackMain");
		Assert.True (Active ("mainMenu"));
		Assert.False (Active ("GunsMenu"));
	}

	[Fact]
	public void Lists_open_and_BackGun_hides_both () {
		Press ("SelectPistols");
		Assert.True (Active ("Pistols"));
		Assert.False (Active ("GunsMenu"));
		Press ("SelectAsaultGun");
		Assert.True (Active ("Asault"));
		Press ("BackGun");
		Assert.True (Active ("GunsMenu"));
		Assert.False (Active ("Pistols") || Active ("Asault"));
	}

	[Theory]
	[InlineData ("TTPistol", "Pistols", "TPistol", "InGame")]
	[InlineData ("Berreta", "Pistols", "Beretta", "BretaUI")]
	[InlineData ("Glock", "Pistols", "GlockP", "GlockUI")]
	[InlineData ("Walther", "Pistols", "WaltherP", "WaltherUI")]
	[InlineData ("SigSauer", "Pistols", "SigP", "SigUI")]
	[InlineData ("Smith", "Pistols", "smithP", "smithUI")]
	[InlineData ("Ak", "Asault", "akP", "akUI")]
	[InlineData ("Assault", "Asault", "m16P", "m16UI")]
	public void A_pick_shows_its_model_and_UI_and_hides_its_list (string button, string list, string model, string ui) {
		// The list and Beretta start active so the test can see the pick hide the list, and see
		// that only the TTPistol pick hides Beretta.
		scene[list].SetActive (true);
		scene["Beretta"].SetActive (true);
		Press (button);
		Assert.True (Active (model) && Active (ui));
		Assert.False (Active (list));
		Assert.Equal (button != "TTPistol", Active ("Beretta"));
	}

	[Fact]
	public void BackMenu_hides_every_model_and_UI () {
		string[] weapons = { "TPistol", "InGame", "Beretta", "BretaUI", "GlockP", "GlockUI", "WaltherP", "WaltherUI", "SigP", "SigUI", "smithP", "smithUI", "akP", "akUI", "m16P", "m16UI" };
		foreach (string name in weapons)
			scene[name].SetActive (true);
		Press ("BackMenu");
		Assert.True (Active ("GunsMenu"));
		// Active serves as the predicate here: no listed name may still be active.
		Assert.DoesNotContain (weapons, Active);
	}

	[Fact]
	public void More_opens_the_store_page () {
		Press ("More");
		Assert.Contains ("Opens https://play.google.com/store/apps/developer?id=", output.ToString ());
	}

	[Theory]
	[InlineData ("TTPistol", "TPistol", "TTFire")]
	[InlineData ("Ak", "akP", null)]
	[InlineData ("Assault", "m16P", "M16_fire")]
	public void Fire_spends_a_bullet_and_the_light_goes_off_after_the_shot (string button, string model, string animation) {
		Press (button);
		dynamic gun = Gun (model);
		// This frame runs between Press and Shoot, so the gun script can start before it shoots.
		Frames (1, 0.02f);
		gun.Shoot ();
		Assert.Contains ($"{model} plays shot", output.ToString ());
		Assert.Equal (animation != null, output.ToString ().Contains ($"{model} plays animation {animation}"));
		Assert.Equal (14, gun.maxBullet);
		// The counter text is checked only after a frame has passed. The light must still be on
		// one 0.02 s frame after the shot and off after the next one.
		Frames (1, 0.02f);
		Assert.Equal ("14", gun.uiText.text);
		Assert.True (scene[model].GetComponent<Light> ().enabled);
		Frames (1, 0.02f);
		Assert.False (scene[model].GetComponent<Light> ().enabled);
		// With an empty magazine, Shoot must play the click clip and leave the count at zero.
		gun.maxBullet = 0;
		gun.Shoot ();
		Assert.Contains ($"{model} plays click", output.ToString ());
		Assert.Equal (0, gun.maxBullet);
	}

	[Theory]
	[InlineData ("TPistol")]
	[InlineData ("akP")]
	[InlineData ("m16P")]
	public void Reload_shows_the_ad_and_fills_only_an_empty_gun (string model) {
		// These frames run about 1.17 s, as the start does. AdsManager prints "Ad:" lines only
		// once it is initialized, so the ad check below depends on these frames.
		Frames (70, 1 / 60f);
		dynamic gun = Gun (model);
		gun.maxBullet = 0;
		gun.Reload ();
		Assert.Equal (30, gun.maxBullet);
		gun.maxBullet = 5;
		gun.Reload ();
		Assert.Equal (5, gun.maxBullet);
		// Splitting on the ad line gives one piece more than its number of matches, so 2 means
		// both reloads showed the ad, including the one that left 5 bullets.
		Assert.Equal (2, output.ToString ().Split ("Ad: interstitial, id YOUR_ADMOB_INTERSTITIAL_ID\n").Length - 1);
	}

	[Fact]
	public void RewardedReload_fills_a_pistol_with_bullets_left () {
		Frames (70, 1 / 60f);
		dynamic gun = Gun ("Beretta");
		gun.maxBullet = 5;
		gun.RewardedReload ();
		Assert.Equal (30, gun.maxBullet);
		Assert.Contains ("Ad: interstitial", output.ToString ());
	}

	[Fact]
	public void ShowAds_shows_the_banner_at_the_bottom_after_a_second () {
		// 54 frames of 1/60 s end at 0.9 s with no banner; 12 more frames reach 1.1 s, by which
		// time the banner must be shown.
		Frames (54, 1 / 60f);
		Assert.DoesNotContain ("banner", output.ToString ());
		Frames (12, 1 / 60f);
		Assert.Contains ("Ad: banner at bottom, id YOUR_ADMOB_BANNER_ID\n", output.ToString ());
	}
}
