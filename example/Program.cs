// The start: does the engine's part. It builds the objects that a Unity scene would hold, runs a
// little over a second of frames, then presses each button named on the command line.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

Dictionary<string, GameObject> scene = Scene.Build ();
Engine.Run (scene.Values, 70, 1 / 60f);
Menu menu = scene["Menu"].GetComponent<Menu> ();
IEnumerable<MonoBehaviour> Guns () {
	return scene.Values.Where (o => o.activeSelf && o.GetComponent<Light> () != null).Select (o => o.GetComponent<MonoBehaviour> ());
}

foreach (string button in args) {
	MethodInfo menuButton = typeof (Menu).GetMethod (button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
	var gunButtons = Guns ().Where (g => button is "Shoot" or "Reload" or "RewardedReload" && g.GetType ().GetMethod (button) != null).ToList ();
	if (menuButton != null)
		menuButton.Invoke (menu, null);
	else if (gunButtons.Count > 0)
		gunButtons.ForEach (g => g.GetType ().GetMethod (button).Invoke (g, null));
	else {
		Console.WriteLine ($"{button}: no such button, or nothing to press it on");
		continue;
	}
	Engine.Run (scene.Values, 1, 1 / 60f);
	Console.WriteLine ($"{button} -> active: {string.Join (" ", scene.Values.Where (o => o.activeSelf).Select (o => o.name))}"
		+ string.Concat (Guns ().Select (g => $"; {g.gameObject.name} {((dynamic) g).uiText.text}, light {(g.GetComponent<Light> ().enabled ? "on" : "off")}")));
}

public static class Scene {
	/// <summary>
	/// One object for each GameObject field of Menu, named after it and wired to it, only mainMenu
	/// active; ShowAds on an object of its own; each weapon model with its sound, light, animation and
	/// gun script, whose counter is a Text on that gun's UI object.
	/// </summary>
	public static Dictionary<string, GameObject> Build () {
		var scene = new Dictionary<string, GameObject> ();
		Menu menu = (scene["Menu"] = new GameObject ("Menu")).AddComponent<Menu> ();
		(scene["ShowAds"] = new GameObject ("ShowAds")).AddComponent<ShowAds> ();
		foreach (FieldInfo field in typeof (Menu).GetFields ().Where (f => f.FieldType == typeof (GameObject))) {
			GameObject o = scene[field.Name] = new GameObject (field.Name);
			o.SetActive (field.Name == "mainMenu");
			field.SetValue (menu, o);
		}
		foreach (var (model, ui) in new[] { ("TPistol", "InGame"), ("Beretta", "BretaUI"), ("GlockP", "GlockUI"), ("WaltherP", "WaltherUI"), ("SigP", "SigUI"), ("smithP", "smithUI") })
			Arm<PlayerShooting> (scene[model], scene[ui]);
		Arm<AkShooting> (scene["akP"], scene["akUI"]);
		Arm<Assault> (scene["m16P"], scene["m16UI"]);
		return scene;
	}

	static void Arm<T> (GameObject model, GameObject ui) where T : MonoBehaviour, new() {
		model.AddComponent<AudioSource> ();
		model.AddComponent<Light> ();
		model.AddComponent<Animation> ();
		dynamic gun = model.AddComponent<T> ();
		gun.clip1 = new AudioClip { name = "shot" };
		gun.clip2 = new AudioClip { name = "click" };
		gun.uiText = ui.AddComponent<Text> ();
	}
}
