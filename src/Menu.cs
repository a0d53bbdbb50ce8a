/*
 * Drives the menu flow by toggling GameObjects: from the main menu to the guns menu, then to the
 * pistol or assault category, then to a chosen gun, whose model and UI panel are switched on
 * together. The navigation and gun handlers each turn on or off only the objects they name.
 * BackMenu undoes any gun choice by switching every gun model and UI panel off and reopening the
 * guns menu.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	public GameObject mainMenu;
	public GameObject GunsMenu;
	public GameObject Pistols;
	public GameObject Asault;
	public GameObject TPistol;
	public GameObject Beretta;
	public GameObject InGame;
	public GameObject BretaUI;
	public GameObject GlockUI;
	public GameObject GlockP;
	public GameObject WaltherUI;
	public GameObject WaltherP;
	public GameObject SigUI;
	public GameObject SigP;
	public GameObject smithUI;
	public GameObject smithP;

	public GameObject akUI;
	public GameObject akP;
	public GameObject m16UI;
	public GameObject m16P;

	public GameObject PauseMenu;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Guns (){
		mainMenu.SetActive (false);
		GunsMenu.SetActive (true);
	}
	public void SelectPistols(){
		GunsMenu.SetActive (false);
		Pistols.SetActive (true);
	}
	public void SelectAsaultGun(){
		GunsMenu.SetActive (false);
		Asault.SetActive (true);
	}
	/// <summary>
	/// Unlike the other gun handlers, this one also hides the Beretta model and turns on the shared
	/// InGame panel, which BackMenu switches off again.
	/// </summary>
	public void TTPistol(){
		Pistols.SetActive (false);
		TPistol.SetActive (true);
		Beretta.SetActive (false);
		InGame.SetActive (true);
	}
	public void Berreta(){
		Pistols.SetActive (false);
		Beretta.SetActive (true);
		BretaUI.SetActive(true);
	}
	public void Glock(){
		Pistols.SetActive (false);
		GlockP.SetActive (true);
		GlockUI.SetActive(true);
	}
	public void Walther(){
		Pistols.SetActive (false);
		WaltherUI.SetActive(true);
		WaltherP.SetActive(true);
	}
	public void SigSauer(){
		Pistols.SetActive (false);
		SigUI.SetActive(true);
		SigP.SetActive(true);
	}
	public void Smith(){
		Pistols.SetActive (false);
		smithUI.SetActive(true);
		smithP.SetActive(true);
	}
	public void Ak(){
		Asault.SetActive (false);
		akUI.SetActive (true);
		akP.SetActive (true);
	}
	public void Assault(){
		Asault.SetActive (false);
		m16UI.SetActive (true);
		m16P.SetActive (true);
	}
	public void BackMain(){
		GunsMenu.SetActive (false);
		mainMenu.SetActive (true);
	}
	/// <summary>
	/// Hides both category panels, so it returns to the guns menu from whichever category is open.
	/// </summary>
	public void BackGun(){
		GunsMenu.SetActive(true);
		Pistols.SetActive (false);
		Asault.SetActive (false);
	}


	public void BackMenu(){
		GunsMenu.SetActive(true);
		InGame.SetActive (false);
		BretaUI.SetActive(false);
		GlockUI.SetActive(false);
		WaltherUI.SetActive(false);
		SigUI.SetActive(false);
		smithUI.SetActive(false);
		akUI.SetActive (false);
		m16UI.SetActive (false);
		akP.SetActive (false);
		m16P.SetActive (false);
		TPistol.SetActive (false);
		Beretta.SetActive (false);
		GlockP.SetActive (false);
		WaltherP.SetActive (false);
		SigP.SetActive (false);
		smithP.SetActive (false);
	}

	/// <summary>
	/// Opens the developer's store page in the platform's default handler.
	/// </summary>
	public void More(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=AlviRel+Apps");
	}
}
