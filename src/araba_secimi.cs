/*
 * Tracks which car is in use and which cars are owned, with PlayerPrefs as the store. karaktersayi
 * is the car in use and mg.sayac_araba is the car shown for selection. Both are 1-based and index
 * the per-car lists at value − 1. Kaydet reloads ownership flags and watched-video counts and
 * picks the pair for the shown car. Start, satinal and the video path in Update reflect that pair
 * in the lock, price, video and use controls. Start and kullan copy the used car's stats into car
 * and its per-hit points into mks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class araba_secimi : MonoBehaviour
{
   
    
   
    /// <summary>
    /// Per-car stat tables read at karaktersayi − 1; each needs an entry for every car number that
    /// can be chosen.
    /// </summary>
    public List<float> MaxhizList= new List<float>();
    public List<float> MinhizList= new List<float>();
    public List<float> YavaslamaList= new List<float>();
    public List<float> HizlanmaList= new List<float>();
    public List<float> YuksekhizList= new List<float>();
    public List<float> NosluhizList= new List<float>();

    public int IzlenenVideoSayisi2=0;
    public int IzlenenVideoSayisi3 = 0;
    public int IzlenenVideoSayisi4 = 0;
    public int IzlenenVideoSayisi5 = 0;
    public int IzlenenVideoSayisi6 = 0;
    public int IzlenenVideoSayisi7 = 0;
    public int IzlenenVideoSayisi8 = 0;
    public int IzlenenVideoSayisi9 = 0;
    public int IzlenenVideoSayisi10 = 0;
    /// <summary>
    /// Prices, required video counts and the PlayerPrefs keys in AlindiText and VideoText are all
    /// indexed by mg.sayac_araba − 1.
    /// </summary>
    public List<int> ArabalarSatinAlmaParalar=new List<int>();
    public List<int> IzlenenVideoSayisi=new List<int>();
    public List<int> izlenmesiGerekenVideoSayisi = new List<int>();
    public int OankiKarakterinIzlenenVideoSayisi;
    public List<GameObject> ArabalarGO=new List<GameObject>();
    public int karakter1Alindi = 1;
    public int karakter2Alindi;
    public int karakter3Alindi;
    public int karakter4Alindi;
    public int karakter5Alindi;
    public int karakter6Alindi;
    public int karakter7Alindi;
    public int karakter8Alindi;
    public int karakter9Alindi;
    public int karakter10Alindi;
    /// <summary>
    /// Ownership flag of the shown car, copied from storage by Kaydet; any value of 1 or more
    /// counts as owned.
    /// </summary>
    public int alinacakKarakter;
    public string Alindi1Text;
    public List<GameObject> Karakter_kullan_btn=new List<GameObject>();
    public GameObject aradakiBosluk;
    public GameObject altinSil;
    public GameObject kilit;
    public GameObject videoSatinAlmaButonu;
    public GameObject arabaPara;
    public List<string> AlindiText = new List<string>();
    public List<string> VideoText = new List<string>();
    public  int karaktersayi = 1;
    /// <summary>
    /// Serves as the PlayerPrefs key under which the chosen car number is saved.
    /// </summary>
    public string secilenAraba = "1";
    public Text videoSayisiText;
    public Text usingg;
    public bool videoylaSatinAlindi;
    public skor_para_sistemi para;
    public menu_gecisler mg;
    public araba car;
    public Makas mks;
    
    void Start()
    {

        

        // Without a saved choice, karaktersayi keeps its current value.
        if (PlayerPrefs.HasKey(secilenAraba))
        {
            karaktersayi = PlayerPrefs.GetInt(secilenAraba, 1);
        }

        // Kaydet has to run before the checks below, which read the alinacakKarakter value it sets
        // for the shown car.
        Kaydet();

        
        Karakter_kullan_btn[0].SetActive(true);
        if (alinacakKarakter >= 1)
        {
            // The label reads USING when the shown car is the one in use and USE otherwise; kullan
            // acts only on USE.
            if (karaktersayi == mg.sayac_araba)
            {
                usingg.text = "USING";
            }
            else
            {
                usingg.text = "USE";
            }

            videoSatinAlmaButonu.SetActive(false);
            kilit.SetActive(false);
            Karakter_kullan_btn[0].SetActive(true);
            arabaPara.SetActive(false);
        }
        else
        {
            // The video offer appears only for shown cars 2 to 8. Car 1, cars 9 and 10 and any
            // other number hide it.
            if (mg.sayac_araba != 1 && mg.sayac_araba <= 8)
                {
                    videoSatinAlmaButonu.SetActive(true);
                }
            else
            {
                videoSatinAlmaButonu.SetActive(false);
            }
            
            kilit.SetActive(true);
            Karakter_kullan_btn[0].SetActive(false);
            arabaPara.SetActive(true);
        }


        

        
        // The index is karaktersayi − 1, so car 3 reads entry 2 of each list.
        car.maxhiz =MaxhizList[karaktersayi - 1];
        car.minhiz = MinhizList[karaktersayi - 1];
        car.hizlanma = HizlanmaList[karaktersayi - 1];
        if (car.nosAcik) {
            // When nos is already on at start, acceleration gets 2 added to the listed value.
            car.hizlanma = HizlanmaList[karaktersayi - 1]+2;
        }
        car.yavaslama = YavaslamaList[karaktersayi - 1];
        car.yuksekhiz = YuksekhizList[karaktersayi - 1];
        car.nosluhiz = NosluhizList[karaktersayi - 1];
        

        // Per-hit points for Makas are 10 for car 1, 15 for cars 2–3, 20 for cars 4–5, then 25,
        // 30, 35, 40 and 50 for cars 6–10. Any other number logs a message and keeps the previous
        // value.
        switch (karaktersayi)
        {
            case 1:
                mks.arabayaGorePuan = 10;
                break;

            case 2:
                mks.arabayaGorePuan = 15;
                break;

            case 3:
                mks.arabayaGorePuan = 15;
                break;

            case 4:
                mks.arabayaGorePuan = 20;
                break;

            case 5:
                mks.arabayaGorePuan = 20;
                break;

            case 6:
                mks.arabayaGorePuan = 25;
                break;

            case 7:
                mks.arabayaGorePuan = 30;
                break;

            case 8:
                mks.arabayaGorePuan = 35;
                break;

            case 9:
                mks.arabayaGorePuan = 40;
                break;

            case 10:
                mks.arabayaGorePuan = 50;
                break;
            default:
                Debug.Log("hangi arabayı aldın amk");
                break;
        }

        // Makas instantiates its popups from these two templates, so writing the points here makes
        // every later popup show the new amount.
        mks.skorPopupSag.GetComponent<TextMesh>().text = "+" + mks.arabayaGorePuan;
        mks.skorPopupSol.GetComponent<TextMesh>().text = "+" + mks.arabayaGorePuan;
    }
    
   /// <summary>
   /// Buys the shown car with coins when para.sonpara covers its price; with too few coins nothing
   /// changes. Example: 1200 coins and a price of 1000 leave 200, which is saved under sonparayazi.
   /// </summary>
   public void satinal()
    {

        if (para.sonpara >= ArabalarSatinAlmaParalar[mg.sayac_araba-1])
        {
            alinacakKarakter = 1;
            // alinacakKarakter is updated along with the stored flag, so the screen treats the car
            // as owned at once.
            PlayerPrefs.SetInt(AlindiText[mg.sayac_araba - 1], alinacakKarakter);
            para.sonpara = para.sonpara - ArabalarSatinAlmaParalar[mg.sayac_araba-1];
            Karakter_kullan_btn[0].SetActive(true);
            if (karaktersayi == mg.sayac_araba)
            {
                usingg.text = "USING";
            }
            else
            {
                usingg.text = "USE";
            }

            videoSatinAlmaButonu.SetActive(false);
            Karakter_kullan_btn[0].SetActive(true);

            kilit.SetActive(false);
            arabaPara.SetActive(false);
            PlayerPrefs.SetInt("sonparayazi", para.sonpara);
            PlayerPrefs.Save();
        }


       
        
    }
    public void Update()
    {
        // videoylaSatinAlindi is a one-shot request. It is handled here and cleared at the end, so
        // each time it is set counts as one watched video.
        if (videoylaSatinAlindi)
        {
            // The count comes from the last Kaydet, so it belongs to the car that was shown when
            // Kaydet last ran.
            OankiKarakterinIzlenenVideoSayisi = OankiKarakterinIzlenenVideoSayisi + 1;
            // Example: with 5 required, the fifth handled request unlocks the car. Before that the
            // count is saved and shown, such as x4/x5.
            if (OankiKarakterinIzlenenVideoSayisi >= izlenmesiGerekenVideoSayisi[mg.sayac_araba-1])
            {

               
                alinacakKarakter = 1;
                // Reaching the target writes the ownership flag under the shown car's key.
                PlayerPrefs.SetInt(AlindiText[mg.sayac_araba - 1], alinacakKarakter);

              
                Karakter_kullan_btn[0].SetActive(true);
                if (karaktersayi == mg.sayac_araba)
                {
                    usingg.text = "USING";
                }
                else
                {
                    usingg.text = "USE";
                }

                videoSatinAlmaButonu.SetActive(false);
                Karakter_kullan_btn[0].SetActive(true);

                kilit.SetActive(false);
                arabaPara.SetActive(false);
                PlayerPrefs.SetInt("sonparayazi", para.sonpara);
                PlayerPrefs.Save();
                
            }
            else
            {
                PlayerPrefs.SetInt(VideoText[mg.sayac_araba - 1], OankiKarakterinIzlenenVideoSayisi);
                videoSayisiText.text ="x"+OankiKarakterinIzlenenVideoSayisi+"/x"+ izlenmesiGerekenVideoSayisi[mg.sayac_araba - 1];
                // para.arabapara receives the shown car's price on each counted video.
                para.arabapara = ArabalarSatinAlmaParalar[mg.sayac_araba - 1];
                if (mg.butonSes.enabled)
                {
                    mg.butonSes.Play();
                }
                PlayerPrefs.Save();
            }

            // Reloading after the writes refreshes the shown car's flag and count before the
            // request is cleared.
            Kaydet();
            videoylaSatinAlindi = false;
        }
    }
   public void kullan()
    {
        

        // Only a USE label switches cars, so pressing the button while it reads USING does
        // nothing.
        if (usingg.text == "USE")
        {
            // The previous car's model is hidden before karaktersayi changes, because the same
            // index expression then points at the new car.
            ArabalarGO[karaktersayi - 1].SetActive(false);
            usingg.text = "USING";
            karaktersayi = mg.sayac_araba;
            // The new choice is saved at once under the secilenAraba key.
            PlayerPrefs.SetInt(secilenAraba, karaktersayi);
            ArabalarGO[karaktersayi - 1].SetActive(true);
            PlayerPrefs.Save();
            
            
            // Stats are reloaded from the new car's table entries.
            car.maxhiz = MaxhizList[karaktersayi - 1];
            car.minhiz = MinhizList[karaktersayi - 1];
            car.hizlanma = HizlanmaList[karaktersayi - 1];

            car.yavaslama = YavaslamaList[karaktersayi - 1];
            car.yuksekhiz = YuksekhizList[karaktersayi - 1];
            car.nosluhiz = NosluhizList[karaktersayi - 1];
            
            // Same points table as in Start.
            switch (karaktersayi)
            {
                case 1:
                    mks.arabayaGorePuan = 10;
                    break;

                case 2:
                    mks.arabayaGorePuan = 15;
                    break;

                case 3:
                    mks.arabayaGorePuan = 15;
                    break;

                case 4:
                    mks.arabayaGorePuan = 20;
                    break;

                case 5:
                    mks.arabayaGorePuan = 20;
                    break;

                case 6:
                    mks.arabayaGorePuan = 25;
                    break;

                case 7:
                    mks.arabayaGorePuan = 30;
                    break;

                case 8:
                    mks.arabayaGorePuan = 35;
                    break;

                case 9:
                    mks.arabayaGorePuan = 40;
                    break;

                case 10:
                    mks.arabayaGorePuan = 50;
                    break;
                default:
                    Debug.Log("hangi arabayı aldın amk");
                    break;
            }

            mks.skorPopupSag.GetComponent<TextMesh>().text = "+" + mks.arabayaGorePuan;
            mks.skorPopupSol.GetComponent<TextMesh>().text = "+" + mks.arabayaGorePuan;
            



        }
    }
    /// <summary>
    /// Reads every stored ownership flag and video count, then selects the shown car's pair.
    /// AlindiText and VideoText need at least ten entries, since index 9 is read.
    /// </summary>
    public void Kaydet()
    {
        // Car 1 counts as owned without a stored flag. For the other cars a missing key reads 0,
        // which means not owned.
        karakter1Alindi = 1;
        karakter2Alindi = PlayerPrefs.GetInt(AlindiText[1]);
        karakter3Alindi = PlayerPrefs.GetInt(AlindiText[2]);
        karakter4Alindi = PlayerPrefs.GetInt(AlindiText[3]);
        karakter5Alindi = PlayerPrefs.GetInt(AlindiText[4]);
        karakter6Alindi = PlayerPrefs.GetInt(AlindiText[5]);
        karakter7Alindi = PlayerPrefs.GetInt(AlindiText[6]);
        karakter8Alindi = PlayerPrefs.GetInt(AlindiText[7]);
        karakter9Alindi = PlayerPrefs.GetInt(AlindiText[8]);
        karakter10Alindi = PlayerPrefs.GetInt(AlindiText[9]);

        IzlenenVideoSayisi2 = PlayerPrefs.GetInt(VideoText[1], 0);
        IzlenenVideoSayisi3 = PlayerPrefs.GetInt(VideoText[2], 0);
        IzlenenVideoSayisi4 = PlayerPrefs.GetInt(VideoText[3], 0);
        IzlenenVideoSayisi5 = PlayerPrefs.GetInt(VideoText[4], 0);
        IzlenenVideoSayisi6 = PlayerPrefs.GetInt(VideoText[5], 0);
        IzlenenVideoSayisi7 = PlayerPrefs.GetInt(VideoText[6], 0);
        IzlenenVideoSayisi8 = PlayerPrefs.GetInt(VideoText[7], 0);
        IzlenenVideoSayisi9 = PlayerPrefs.GetInt(VideoText[8], 0);
        IzlenenVideoSayisi10 = PlayerPrefs.GetInt(VideoText[9], 0);
        if (PlayerPrefs.HasKey(secilenAraba))
        {
            karaktersayi = PlayerPrefs.GetInt(secilenAraba, 1);
        }

        // For car 1 only ownership is set, so OankiKarakterinIzlenenVideoSayisi keeps its earlier
        // value. A number outside 1–10 changes neither value.
        switch (mg.sayac_araba)
        {
            case 1:
                alinacakKarakter = karakter1Alindi;
                return;

            case 2:
                alinacakKarakter = karakter2Alindi;
                OankiKarakterinIzlenenVideoSayisi = IzlenenVideoSayisi2;
                return;

            case 3:
                alinacakKarakter = karakter3Alindi;
                OankiKarakterinIzlenenVideoSayisi = IzlenenVideoSayisi3;
                return;

            case 4:
                alinacakKarakter = karakter4Alindi;
                OankiKarakterinIzlenenVideoSayisi = IzlenenVideoSayisi4;
                return;

            case 5:
                alinacakKarakter = karakter5Alindi;
                OankiKarakterinIzlenenVideoSayisi = IzlenenVideoSayisi5;
                return ;

            case 6:
                alinacakKarakter = karakter6Alindi;
                OankiKarakterinIzlenenVideoSayisi = IzlenenVideoSayisi6;
                return;

            case 7:
                alinacakKarakter = karakter7Alindi;
                OankiKarakterinIzlenenVideoSayisi = IzlenenVideoSayisi7;
                return ;

            case 8:
                alinacakKarakter = karakter8Alindi;
                OankiKarakterinIzlenenVideoSayisi = IzlenenVideoSayisi8;
                return;

            case 9:
                alinacakKarakter = karakter9Alindi;
                OankiKarakterinIzlenenVideoSayisi = IzlenenVideoSayisi9;
                return;

            case 10:
                alinacakKarakter = karakter10Alindi;
                OankiKarakterinIzlenenVideoSayisi = IzlenenVideoSayisi10;
                return;
            default:
                return;
        }

    }
    }
