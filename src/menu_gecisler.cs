/*
 * Drives the menus, the store browser, pausing and the crash and continue flow of a run, working
 * through the public fields of sibling components. oyunBasladi resets the road, score and car and
 * sets OYUNACiK. An obstacle hit in OnTriggerEnter stops the car and may offer VIDEOEKRAN. Two
 * seconds later AsilIkiSaniye ends the run unless a video continue was pressed. A continue is
 * picked up in Update from videoIzlendi and revives the car in ghost mode, blinking through
 * IlkYarim and IkinciYarim, until UcSaniye ends it three seconds later.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.Rendering;
public class menu_gecisler : MonoBehaviour {
	//menuler 
	public GameObject magazaArabalarStand, yollar,ANAMENU, MAGAZA, AYARLAR, LIDERTABLOSU, OYUN, DURAKLAT, TEKRAR, PARA, VIDEOEKRAN,EnUst,InternetYokEkran;
	//efektler
	public GameObject duman1,duman2,sag,sol,ses1, ses2,efekt1,efekt2,btn,swp;
	public GameObject camCatlak;
	/// <summary>
	/// CARPTI2 is set at the moment of a crash and drives the countdown fill in Update. CARPTI is
	/// set by Wait when the run ends, and skor_para_sistemi.carpıncaSkor clears it. ghostmode
	/// covers the seconds after a video revive.
	/// </summary>
	public bool CARPTI;public bool CARPTI2; public bool ghostmode; public GameObject particalEfekt; public GameObject particalEfekt2; public GameObject kamera;
	public List<GameObject>ArabalarMagaza = new List<GameObject>();
	public List<GameObject>ArabalarOzelliklerGosterge = new List<GameObject>();
	public AudioSource kazaSes; public AudioSource butonSes; public AudioSource muzikSes; public AudioSource altinSes;
	/// <summary>
	/// videoSayac marks that the one revive of this run is used, and oyunBasladi clears it.
	/// videoluDevamaBasildi makes a pending AsilIkiSaniye skip ending the run. durdurBasma blocks
	/// stop_btn while crashed.
	/// </summary>
	public bool videoluDevamaBasildi; public bool swpacik; public bool durdurBasma; public bool gostCagirildi; public bool efektacik; public bool OYUNACiK; public bool videoSayac; public bool internetVar; public bool videoIzlendi;
	/// <summary>
	/// Coins wait in paraSilList in the order they were picked up, and AltiniSil deletes them from
	/// the front.
	/// </summary>
	public Animator altinAnimator; public List<GameObject>paraSilList = new List<GameObject>();
	/// <summary>
	/// oyunBasladi picks smoke objects from the 16 entries of dumanlar by car number.
	/// </summary>
	public Image devamVideoZamanGosterge; public Text gyrooTxt;public GameObject[]dumanlar = new GameObject[16];
	public Transform karakter;
	/// <summary>
	/// sayac records where settings were opened from: 0 for the main menu, 1 for the pause menu.
	/// </summary>
	public int sayac, oyunSayisi;
	public float zamanGostergeSayac;
	public float zaman;
	public silme sil;
	public araba arabakod;
	public yol_sonsuz ys;
	public skor_para_sistemi sps;
	public Makas mks;
	public yonDegistirme yd;
	public araba_secimi asec;
	public takip tak;
	public Tur tur;
	public Tutorial tuto;
	public Transform arabanınIlkRotationu;
	public bool PARAACIK = true;
	/// <summary>
	/// sayac_araba is the 1-based car shown in the store, from 1 to 10, so list lookups use
	/// sayac_araba-1.
	/// </summary>
	public int sayac_araba =1;

	private void Start(){
		Screen.sleepTimeout = SleepTimeout.NeverSleep; //Ekran kapanmaz
		Screen.fullScreen = true;
		Screen.fullScreenMode = FullScreenMode.ExclusiveFullScreen;
		Screen.autorotateToLandscapeLeft = false;
		Screen.autorotateToLandscapeRight = false;
		Screen.autorotateToPortrait = true;
		Screen.autorotateToPortraitUpsideDown = true;
		Screen.orientation = ScreenOrientation.Portrait;
		// AutoRotation combined with the flags above lets the screen turn only between portrait
		// and upside-down portrait.
		Screen.orientation = ScreenOrientation.AutoRotation;//tabletlerde portrait olmuyor.
		RenderSettings.fog = false;
		arabakod.enabled = false;
		efektacik = true;
		swpacik = true;
		OYUNACiK = false;
		EnUst.SetActive(false);
		// Both store lists need at least 10 entries. All are hidden, then the entry for
		// sayac_araba is shown, which is index 0 at start.
		for (int i=0;i<10;i++)
            {
			ArabalarMagaza[i].SetActive(false);
			ArabalarOzelliklerGosterge[i].SetActive(false);
		}ArabalarMagaza[sayac_araba-1].SetActive(true);
			ArabalarOzelliklerGosterge[sayac_araba-1].SetActive(true);
			karakter.transform.position = new Vector3(0,0,20);
		}
	void Update(){
		// Outside ghost mode the chosen car is forced visible every frame, undoing any hide left
		// by the blink loop.
		if (OYUNACiK && ghostmode==false)
		{asec.ArabalarGO[asec.karaktersayi-1].SetActive(true);}
		if (CARPTI2)
		{
			arabakod.nosAcik = false;
			if (zamanGostergeSayac<1)
			{
				// The fill rises by 0.5 per second, so it reaches 1 after two seconds, the same
				// delay as AsilIkiSaniye. After one second it stands at 0.5.
				zamanGostergeSayac+=.5f*Time.deltaTime;
				devamVideoZamanGosterge.fillAmount = zamanGostergeSayac;
			}
		}
		if(videoIzlendi)
		{
			ghostmode = true;
			durdurBasma = false;
			// The guard lets the revive steps run once per run, even if videoIzlendi is set again.
			if (videoSayac==false)
			{
				videoSayac = true;
				// This flag makes the AsilIkiSaniye already scheduled by the crash return without
				// ending the run.
				videoluDevamaBasildi = true;
				VIDEOEKRAN.SetActive(false);
				mks.makasObje.GetComponent<Collider>().enabled = true;
				kamera.GetComponent<Animator>().enabled = false;
				mks.basla = true;
				particalEfekt.SetActive(false);
				particalEfekt2.SetActive(false);
				arabakod.enabled = true;
				OYUNACiK = true;
				CARPTI2 = false;
				CARPTI = false;
				// The blink loop is started only once, because each of IlkYarim and IkinciYarim
				// schedules the other.
				if (gostCagirildi==false)
				{
					IkinciYarim();gostCagirildi = true;
				}
				// UcSaniye turns this collider back on after three seconds, so obstacles cannot
				// crash the revived car before then.
				Invoke("UcSaniye",3);
			}
			videoIzlendi = false;
		}
	}
	void OnTriggerEnter(Collider obj){
		if(obj.gameObject.tag == "engeller"){
			sps.ParaTextDegistirme();
			zamanGostergeSayac = 0;
			mks.sıyırdı = 1;
			mks.timer =2;
			tuto.ilkGiris = 1;
			if (efektacik == true)
			{Vibration.Vibrate(500);}
			// The continue screen is offered only if no revive was used this run and the network
			// is reachable.
			if (!videoSayac && Application.internetReachability != NetworkReachability.NotReachable) {VIDEOEKRAN.SetActive(true);}
			else{VIDEOEKRAN.SetActive(false);}
			mks.makasObje.GetComponent<Collider>().enabled = true;
			// Turning off this collider stops more obstacle hits from running the crash steps
			// again while crashed.
			this.GetComponent<Collider>().enabled = false;
			kamera.GetComponent<Animator>().enabled = true;
			// The camera animator plays for half a second before YarimSn turns it off.
			Invoke("YarimSn", 0.5f);
			mks.basla = false;
			mks.comboGo.SetActive(false);
			arabakod.yav = false;
			particalEfekt.SetActive (true); particalEfekt2.SetActive (true);
			arabakod.sag = false; arabakod.sol = false;
			arabakod.enabled = false;
			arabakod.nosAcik= false;
			CARPTI2 = true;
			duman1.GetComponent<ParticleSystem>().Stop();
				// A second smoke object exists only for cars above 3 other than car 6, matching
				// the cases in oyunBasladi that set duman2.
				if (asec.karaktersayi > 3 && asec.karaktersayi != 6)
					{ duman2.GetComponent<ParticleSystem>().Stop(); }
			obj.gameObject.transform.GetComponent<trafik_sistemi> ().enabled = false;
			durdurBasma = true;
			if (butonSes.enabled)
			{ kazaSes.Play(); }
			// The two-second delay is the window in which the continue video can be chosen.
			Invoke ("AsilIkiSaniye",2f);
			OYUNACiK = false;
		}
		else if (obj.gameObject.tag =="altin")
		{
			altinAnimator = obj.GetComponent<Animator>();
			// Each coin adds 10 to yolAltinArtisi, which skor_para_sistemi adds into the score.
			sps.yolAltinArtisi+=10;
			paraSilList.Add(obj.gameObject);
			altinAnimator.SetTrigger("altinGit");
			// Each coin schedules its own removal one second later. Because the delays are equal,
			// removals run in pickup order, so index 0 in AltiniSil is always the coin being
			// removed.
			Invoke("AltiniSil",1);
			altinSes = obj.GetComponent<AudioSource>();
			if (butonSes.enabled)
			{ altinSes.Play(); }
		}
}
public void AltiniSil()
{
	Destroy(paraSilList[0]);
	paraSilList.RemoveAt(0);
}
public void AsilIkiSaniye()
{
	// This is skipped after a video continue. Otherwise it shows the retry screen, resets the
	// follower and the car, and banks the run's money.
	if (videoluDevamaBasildi == false)
	{
	Wait(); IkiSaniye(); tak.transform.position = new Vector3(0,0,0);
	arabakod.hiz = 5;karakter.transform.position = new Vector3(0,0,20);
	sps.carpıncaSkor();
	}
}
public void IkiSaniye(){sil.silmeacik = false;
	durdurBasma = false;VIDEOEKRAN.SetActive(false); 
	zamanGostergeSayac =0;}
private void Wait(){
	sil.silmeacik = false;
	camCatlak.SetActive(false);
	particalEfekt.SetActive (false); particalEfekt2.SetActive (false); CARPTI = true; OYUN.SetActive(false); PARA.SetActive(true);
	TEKRAR.SetActive(true); }
	public void YarimSn()
		{kamera.GetComponent<Animator>().enabled = false;}
/// <summary>
/// IlkYarim shows the car and IkinciYarim hides it, each 0.25 s apart, giving a 0.5 s blink cycle.
/// The chain stops at the first call after ghostmode turns false.
/// </summary>
public void IlkYarim()
{
if (ghostmode == true)
	{
	asec.ArabalarGO[asec.karaktersayi-1].SetActive(true);
	Invoke ("IkinciYarim", 0.25f);
	}
}
public void IkinciYarim()
{
if (ghostmode == true)
{
	asec.ArabalarGO[asec.karaktersayi-1].SetActive(false);
	Invoke("IlkYarim", 0.25f);
}
}
void OnApplicationPause(bool pauseStatus)
	{if (OYUNACiK && !MAGAZA.activeInHierarchy){
		arabakod.enabled = false;DURAKLAT.SetActive(true); OYUN.SetActive(false);
	PARA.SetActive(true);mks.ilktimer = (int)Time.time; Time.timeScale = 0;}
	}
	//ana menü
	public void play_btn(){ if (SplashScreen.isFinished == true) { oyunBasladi(); } }
	/// <summary>
	/// sayac = 0 makes settings_quit_btn simply close settings.
	/// </summary>
	public void settings_btn(){if (SplashScreen.isFinished == true){ 	if (butonSes.enabled){butonSes.Play();}AYARLAR.SetActive(true); sayac = 0; }}
	public void store_btn() { if (SplashScreen.isFinished == true)
	{
		if (butonSes.enabled) { butonSes.Play(); }MAGAZA.SetActive(true);
		// Kaydet runs before asec.alinacakKarakter is read.
		magazaArabalarStand.SetActive(true);asec.Kaydet();
		// With alinacakKarakter at 1 or more the car shows a use button, reading USING if it is
		// the selected car. Otherwise car 1 is still usable, while the other cars show the lock
		// and price.
		if (asec.alinacakKarakter>= 1) {
			if(asec.karaktersayi == sayac_araba)
			asec.usingg.text = "USING";
		else 
			asec.usingg.text = "USE";
			asec.videoSatinAlmaButonu.SetActive(false);asec.kilit.SetActive(false);asec.Karakter_kullan_btn[0].SetActive(true); asec.arabaPara.SetActive(false);
		}
		else {
			// The video purchase button shows only for cars 2 to 8, and only when the network is
			// reachable.
			if (sayac_araba != 1 && sayac_araba <= 8 && Application.internetReachability != NetworkReachability.NotReachable)
            {asec.videoSatinAlmaButonu.SetActive(true);}
			else{asec.videoSatinAlmaButonu.SetActive(false);}
			if (sayac_araba == 1)
			{
				asec.kilit.SetActive(false);asec.Karakter_kullan_btn[0].SetActive(true); asec.arabaPara.SetActive(false);
			}
			else{
			asec.kilit.SetActive(true);
			asec.Karakter_kullan_btn[0].SetActive(false);
			asec.arabaPara.SetActive(true);
			}
		}
		// With 2 videos watched and 5 required, this reads "x2/x5".
		asec.videoSayisiText.text = "x"+asec.OankiKarakterinIzlenenVideoSayisi+"/"+"x"+asec.izlenmesiGerekenVideoSayisi[sayac_araba-1];
		sps.arabapara = asec.ArabalarSatinAlmaParalar[sayac_araba-1];if (butonSes.enabled){butonSes.Play();}
		for (int i=0;i<10;i++)
		{
			ArabalarMagaza[i].SetActive(false);
			ArabalarOzelliklerGosterge[i].SetActive(false);
		}
		ArabalarMagaza[sayac_araba-1].SetActive(true);
		ArabalarOzelliklerGosterge[sayac_araba-1].SetActive(true);
		this.sag.SetActive(true);
		this.sol.SetActive(false);
	}}
	public void quit_btn(){ if (SplashScreen.isFinished == true){if (butonSes.enabled){ butonSes.Play(); } LIDERTABLOSU.SetActive(true); }}
	//magaza
	public void store_quit_btn(){	if (butonSes.enabled){butonSes.Play();}MAGAZA.SetActive(false); magazaArabalarStand.SetActive(false);
	// The store always reopens at car 1 because of this reset.
	sayac_araba = 1;}
	public void store_sag_btn()
	{
		// The index stops at 10, where the right arrow hides. Going from 9 to 10 hides it. The
		// rest repeats the store_btn refresh for the new car.
		if (sayac_araba < 10)
		{
			this.sol.SetActive(true);
			sayac_araba += 1;
			if (sayac_araba == 10) {
				this.sag.SetActive(false); }
			else{this.sag.SetActive(true);}
		}
		asec.Kaydet();
		if (asec.alinacakKarakter >= 1)
		{
			if (asec.karaktersayi == sayac_araba)
				asec.usingg.text = "USING";
			else
				asec.usingg.text = "USE";
			asec.videoSatinAlmaButonu.SetActive(false); asec.kilit.SetActive(false); asec.Karakter_kullan_btn[0].SetActive(true); asec.arabaPara.SetActive(false);
		}
		else
		{
			if (sayac_araba != 1 && sayac_araba <= 8 && Application.internetReachability != NetworkReachability.NotReachable)
			{asec.videoSatinAlmaButonu.SetActive(true);}
			else { asec.videoSatinAlmaButonu.SetActive(false); }
			if (sayac_araba == 1)
			{
				asec.kilit.SetActive(false); asec.Karakter_kullan_btn[0].SetActive(true); asec.arabaPara.SetActive(false);
			}
			else
			{
				asec.kilit.SetActive(true);
				asec.Karakter_kullan_btn[0].SetActive(false);
				asec.arabaPara.SetActive(true);
			}
		}
		asec.videoSayisiText.text =  "x" + asec.OankiKarakterinIzlenenVideoSayisi + "/" + "x"+asec.izlenmesiGerekenVideoSayisi[sayac_araba - 1];
		sps.arabapara = asec.ArabalarSatinAlmaParalar[sayac_araba - 1];
		if (butonSes.enabled) { butonSes.Play(); }
		for (int i = 0; i < 10; i++)
		{
			ArabalarMagaza[i].SetActive(false);
			ArabalarOzelliklerGosterge[i].SetActive(false);
		}
		ArabalarMagaza[sayac_araba-1].SetActive(true);
		ArabalarOzelliklerGosterge[sayac_araba-1].SetActive(true);
	}
	public void store_sol_btn()
	{
		// Mirror of store_sag_btn. The index stops at 1, where the left arrow hides.
		if (sayac_araba > 1) {
			this.sag.SetActive(true);
			sayac_araba -= 1;
			if (sayac_araba==1){
				this.sol.SetActive(false);}
			else{this.sol.SetActive(true);}
		}
		asec.Kaydet();
		if (asec.alinacakKarakter >= 1)
		{
			if (asec.karaktersayi == sayac_araba)
				asec.usingg.text = "USING";
			else
				asec.usingg.text = "USE";
			asec.videoSatinAlmaButonu.SetActive(false); asec.kilit.SetActive(false); asec.Karakter_kullan_btn[0].SetActive(true); asec.arabaPara.SetActive(false);
		}
		else
		{
			if (sayac_araba != 1 && sayac_araba <= 8 && Application.internetReachability != NetworkReachability.NotReachable)
			{ asec.videoSatinAlmaButonu.SetActive(true); }
			else { asec.videoSatinAlmaButonu.SetActive(false); }
			if (sayac_araba == 1)
			{
				asec.kilit.SetActive(false); asec.Karakter_kullan_btn[0].SetActive(true); asec.arabaPara.SetActive(false);
			}
			else
			{
				asec.kilit.SetActive(true);
				asec.Karakter_kullan_btn[0].SetActive(false);
				asec.arabaPara.SetActive(true);
			}
		}
		asec.videoSayisiText.text = "x" + asec.OankiKarakterinIzlenenVideoSayisi + "/" + "x" + asec.izlenmesiGerekenVideoSayisi[sayac_araba - 1];
		sps.arabapara = asec.ArabalarSatinAlmaParalar[sayac_araba - 1];
		if (butonSes.enabled) { butonSes.Play(); }
		for (int i = 0; i < 10; i++)
		{
			ArabalarMagaza[i].SetActive(false);
			ArabalarOzelliklerGosterge[i].SetActive(false);
		}
		ArabalarMagaza[sayac_araba - 1].SetActive(true);
		ArabalarOzelliklerGosterge[sayac_araba - 1].SetActive(true);
	}
	public void store_buy_btn(){ if (butonSes.enabled){butonSes.Play();} }
	public void store_use_btn(){ if (butonSes.enabled){butonSes.Play();} }
	//ayarlar
	public void settings_quit_btn(){if (butonSes.enabled){butonSes.Play();}
		// When sayac is 1, settings were opened while paused, so closing them returns to the pause
		// screen.
		if (sayac == 0) { AYARLAR.SetActive(false); }
			else { AYARLAR.SetActive(false); PARA.SetActive(false); OYUN.SetActive(true); DURAKLAT.SetActive(true); }
	}
	/// <summary>
	/// The music and effect toggles swap paired icons. Every button sound checks butonSes.enabled,
	/// so turning butonSes off silences all of them.
	/// </summary>
	public void music_open(){if (butonSes.enabled){butonSes.Play();}muzikSes.enabled = false; ses1.SetActive(false); ses2.SetActive(true);}
	public void music_close(){if (butonSes.enabled){butonSes.Play();}muzikSes.enabled = true; ses1.SetActive(true); ses2.SetActive(false); }
	/// <summary>
	/// efektacik only controls the vibration in OnTriggerEnter, separately from the sound sources.
	/// </summary>
	public void effect_open(){efektacik = true;if (butonSes.enabled){butonSes.Play();}butonSes.enabled = false; kazaSes.enabled = false; 
		efekt1.SetActive(false); efekt2.SetActive(true); }
	public void effecet_close(){efektacik = false;if (butonSes.enabled){butonSes.Play();}butonSes.enabled = true; kazaSes.enabled = true; 
		efekt1.SetActive(true); efekt2.SetActive(false); }	
	/// <summary>
	/// swpacik selects button or swipe control, and each choice shows its own icon.
	/// </summary>
	public void btn_open(){if (butonSes.enabled){butonSes.Play();}swpacik = false; btn.SetActive(true); swp.SetActive(false); }	
	public void scr_open(){if (butonSes.enabled){butonSes.Play();}swpacik = true; swp.SetActive(true); btn.SetActive(false); }	
	//lider tablosu
	public void lider_cikis(){if (butonSes.enabled){butonSes.Play();} LIDERTABLOSU.SetActive(false); }
	//stop
	public void stop_btn(){if (durdurBasma == false) {
// durdurBasma is set from a crash until IkiSaniye or a revive, so pausing in that span is ignored.
OYUNACiK = false;
		if (butonSes.enabled){butonSes.Play();}arabakod.enabled = false; DURAKLAT.SetActive(true); OYUN.SetActive(false);
	// resume_btn adds Time.time minus this stored value to mks.baslangıc.
	PARA.SetActive(true);mks.ilktimer = (int)Time.time; Time.timeScale = 0;}}
	public void resume_btn(){
		OYUNACiK = true;
		if (butonSes.enabled){butonSes.Play();}arabakod.enabled = true;Time.timeScale = 1;DURAKLAT.SetActive(false);PARA.SetActive(false);OYUN.SetActive(true); mks.baslangıc += (int)Time.time -  mks.ilktimer;}
	/// <summary>
	/// sayac = 1 sends settings_quit_btn back to the pause menu.
	/// </summary>
	public void game_setting_btn(){ if (butonSes.enabled){butonSes.Play();}sayac = 1; AYARLAR.SetActive(true); OYUN.SetActive(false);
	PARA.SetActive(true); DURAKLAT.SetActive(false);}
	public void menu_btn(){
	RenderSettings.fog = false;OYUNACiK = false;karakter.transform.position = new Vector3(0,0,20);
		if (butonSes.enabled){butonSes.Play();}ANAMENU.SetActive(true); DURAKLAT.SetActive(false); OYUN.SetActive(false);
		// Time.timeScale is restored because this is reached from the frozen pause menu.
		PARA.SetActive(true); sil.silmeacik = false; Time.timeScale = 1;
	}
	/// <summary>
	/// Ends ghost mode and turns the car's collider back on. nosDeger is raised to at least 0.25.
	/// </summary>
	public void UcSaniye(){this.GetComponent<Collider>().enabled = true; videoluDevamaBasildi  = false; ghostmode = false;if (arabakod.nosDeger<0.25f){ arabakod.nosDeger = 0.25f;arabakod.nosUst.SetActive(false);}
}
	public void restart(){
		oyunBasladi();
	}
	//tekrar
	public void oyunBasladi()
	{
		// The smoke objects are cleared, then chosen again by car number 1 to 10. Cars 4, 5 and 7
		// to 10 get two.
		duman1 = null; duman2 = null;
		switch(asec.karaktersayi)
		{
			case 1: duman1 = dumanlar[0];break;
			case 2: duman1 = dumanlar[1];break;
			case 3: duman1 = dumanlar[2];break;
			case 4: duman1 = dumanlar[3];duman2 = dumanlar[4]; break ;
			case 5: duman1 = dumanlar[5]; duman2 = dumanlar[6];break ;
			case 6: duman1 = dumanlar[7];break;
			case 7:duman1 = dumanlar[8]; duman2 = dumanlar[9]; break ;
			case 8:duman1 = dumanlar[10]; duman2 = dumanlar[11];break;
			case 9:duman1 = dumanlar[12]; duman2 = dumanlar[13];break;
			case 10:duman1 = dumanlar[14]; duman2 = dumanlar[15];break;
			default:break;
		}
		if(duman2 != null){duman1.SetActive(false);}
		ys.paraSpawnSayac = 0;
		ys.paraSpawnSayacS = 0;
		ys.paraS = false;
		arabakod.nosDeger = 0.25f;
		arabakod.nosUst.SetActive(false);
		RenderSettings.fog = true;
		asec.Kaydet();
		videoSayac = false;
				arabakod.hiz = 5;
				karakter.transform.position = new Vector3(0,0,20);
				sps.yolAltinArtisi=0;
				mks.makasObje.GetComponent<Collider>().enabled = false;
				this.GetComponent<Collider>().enabled = true;
				yd.YolRandomSekil();
				// The car keeps only the z and w parts of its rotation, while x and y are set to
				// zero.
				arabakod.Player.transform.rotation= new Quaternion(0, 0, arabakod.Player.transform.rotation.z, arabakod.Player.transform.rotation.w);
				// The road counters restart at 20, and oyunSayisi counts the runs started.
				ys.sayac = 20; ys.sayac2 = -1; oyunSayisi +=1;
				sps.ekstratur =0 ; sps.ekstramakas = 0;
				sil.silmeacik = true;
				if (butonSes.enabled){butonSes.Play();}
				ys.YolSayisi = 20;
				arabakod.enabled = true; CARPTI = false; CARPTI2= false;
				OYUNACiK = true;
				TEKRAR.SetActive(false); ANAMENU.SetActive(false); PARA.SetActive(false); OYUN.SetActive(true); arabakod.sag = false; arabakod.sol = false; 
		// Clearing these lets the next revive start a new blink loop.
		gostCagirildi = false;
		ghostmode = false;
		asec.ArabalarGO[asec.karaktersayi-1].SetActive(true);
		tur.arababaslangıckonumz = 0;
		tur.arabaeski = 0;
	}
	public void res_menu(){RenderSettings.fog = false;
		OYUNACiK = false;sps.ekstratur =0 ; sps.ekstramakas = 0;
		// Leaves the retry screen for the main menu, turning fog off and clearing the crash flags
		// and bonuses.
		if (butonSes.enabled){butonSes.Play();}sil.silmeacik = false; CARPTI = false; CARPTI2= false;TEKRAR.SetActive(false); OYUN.SetActive(false);PARA.SetActive(true);ANAMENU.SetActive(true);}
		
	
}
