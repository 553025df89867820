/*
 * Runs a three-step tutorial on the first launch. Each step stops the player car, shows a hint
 * object and waits for the matching input (PlayerCar.sol or sag, then nosAcik, then yav) before
 * restoring speed. The launch flag is read once in Start and saved at once, so only the session
 * that read 0 sees the tutorial. The *Kullanilabilir flags enable one control per step, and all
 * three once the tutorial ends or on later launches.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class Tutorial : MonoBehaviour {
    public int ilkGiris;
    public int sayac = 1;
    public int tt;
    public float timer;
    public float timer2;
    public GameObject sagSolEl;
    public GameObject AccKontrol;
    public GameObject nosEl;
    public GameObject yavaslamaEl;
    public bool sagSolBitti = false;
    public bool nosBitti = false;
    public bool yavaslamaBitti = false;
    public bool sagSolKullanilabilir = false;
    public bool nosKullanilabilir = false;
    public bool yavKullanilabilir = false;
    public bool FirstRunDone = false;



    public menu_gecisler MenuTransitions;
    public araba PlayerCar;
    public araba_secimi asec;
    public takip TrackingCamera;


    // Use this for initialization
    void Start () {
        // Read before it is saved below, so ilkGiris stays 0 for this whole session even though
        // the stored value is already 1.
        ilkGiris = PlayerPrefs.GetInt("ilkGiris", 0);
        if (ilkGiris == 0)
        {
            PlayerPrefs.SetInt("ilkGiris", 1);
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (MenuTransitions.OYUNACiK && ilkGiris == 0)
        {
            MenuTransitions.durdurBasma = true;
            timer += Time.deltaTime;
            // Gives whole seconds counted from 1, e.g. timer 1.3 gives tt 2.
            tt = ((int)timer) + 1;
            if (sayac == 1)
            {
                nosKullanilabilir = false;
                yavKullanilabilir = false;
                // The first step triggers on even tt, so it starts in the second second (timer 1.0
                // to 2.0).
                if(tt % 2 == 0)
                {
                    sagSolKullanilabilir = true;
                    Duraklat();
                    // MenuTransitions.swpacik chooses which of the two hint objects is shown for
                    // the same left/right check.
                    if (MenuTransitions.swpacik)
                    {
                        if(PlayerCar.sol || PlayerCar.sag)
                        {
                            sagSolEl.SetActive(false);
                            sayac++;
                            DevamEt();
                        } else
                        {
                            sagSolEl.SetActive(true);
                        }
                    } else
                    {
                        if(PlayerCar.sol || PlayerCar.sag)
                        {
                            AccKontrol.SetActive(false);
                            sayac++;
                            DevamEt();
                        } else
                        {
                            AccKontrol.SetActive(true);
                        }
                    }

                }
            }
            // These are separate ifs, so a step that advances sayac lets the next block run in the
            // same frame. That block then waits, because timer2 was just set to tt.
            if(sayac == 2)
            {
                yavKullanilabilir = false;
                // Waits more than two seconds after the last resume. Example: a resume at tt 2
                // sets timer2 to 2, so this step starts when tt reaches 5.
                if (tt > timer2 + 2)
                {
                    Duraklat();
                    nosKullanilabilir = true;
                    sagSolKullanilabilir = false;
                    if (PlayerCar.nosAcik)
                    {
                        nosEl.SetActive(false);
                        sayac++;
                        DevamEt();
                    } else
                    {
                        nosEl.SetActive(true);
                    }
                }
            }

            if (sayac == 3)
            {
                sagSolKullanilabilir = false;
                if (tt > timer2 + 2)
                {
                    Duraklat();
                    yavKullanilabilir = true;
                    nosKullanilabilir = false;
                    if (PlayerCar.yav)
                    {
                        yavaslamaEl.SetActive(false);
                        sayac++;
                        DevamEt();
                        FirstRunDone = true;
                    }
                    else
                    {
                        yavaslamaEl.SetActive(true);
                    }
                }
            }
        }
        // && binds tighter than ||, so this runs when (the game is open and this is a later
        // launch) or once the tutorial has finished.
        if(MenuTransitions.OYUNACiK && ilkGiris == 1 || FirstRunDone)
        {
            yavKullanilabilir = true;
            sagSolKullanilabilir = true;
            nosKullanilabilir = true;
            MenuTransitions.durdurBasma = false;


        }
    }
    public void Duraklat()
    {
        // Zeroing both speed and acceleration keeps the car still while the hint is shown.
        PlayerCar.hiz = 0;
        PlayerCar.hizlanma = 0;
    }

    public void DevamEt()
    {
        PlayerCar.hiz = 10;
        // karaktersayi is one-based, so character 1 uses HizlanmaList[0].
        PlayerCar.hizlanma = asec.HizlanmaList[asec.karaktersayi - 1];
        // Stores the resume second that the next step's two-second delay is measured from.
        timer2 = tt;
    }
}
