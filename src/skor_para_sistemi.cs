/*
 * Computes the run score from distance, bonuses and coins, shows it, and saves money and the high
 * score in PlayerPrefs. Each frame outside a run the result texts refresh from stored values,
 * while during a run only skor and its text update. carpıncaSkor banks eklenecekpara and records a
 * new high score.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; 


public class skor_para_sistemi : MonoBehaviour {

	public float skor,mesafe,yuksekSkor;
	public int yolAltinArtisi,eklenecekpara,sonpara,arabapara,sonparayazi,highSkorKey,ekstratur,ekstramakas;
	public Text skoryazi,yuksekskoryazi,sonskor,kazanılanpara,parayazi,turyazi,makasyazi,mesafeyazi,toplamparatext,nosParatext,arabaparatext;
	public GameObject yuksekskorobj,tac;
	public Text ysText; public Transform karakter;
	public menu_gecisler mg;
	public static bool anamenuacik;
	public static bool tekraracik;
	public araba_secimi asec;
	public araba a;
	// Use this for initialization
	void Start () 
	{
			ParaTextDegistirme();
	}
	public void ParaTextDegistirme() 
	{
		sonpara = PlayerPrefs.GetInt("sonparayazi");
		yuksekSkor = PlayerPrefs.GetInt("highSkorKey");
		parayazi.text = "" + sonpara;
		yuksekskoryazi.text = "" + yuksekSkor;
		arabaparatext.text = ""+arabapara;
		sonskor.text = "" + (int)skor;turyazi.text = ""+  ekstratur;nosParatext.text =""+ yolAltinArtisi;
		// A run starts at z = 20, so z = 145 shows a distance of 125.
		mesafeyazi.text = "" +(int)(mesafe - 20);
		// The money earned is distance plus the two bonus counters, without coin value. mesafe
		// 145.7, ekstratur 3 and ekstramakas 2 give 150.
		eklenecekpara = (int)mesafe+ekstratur+ekstramakas;
		toplamparatext.text = ""+(int)skor;
		makasyazi.text = "" + ekstramakas;
	}
	// Update is called once per frame
	void Update () 
	{
		if (mg.OYUNACiK == false)
		{ ParaTextDegistirme(); }
		else
		{	
			mesafe = transform.position.z;
			skor = mesafe-20+ekstratur+ekstramakas+yolAltinArtisi;
		skoryazi.text = "" + (int)skor;}
	}
	public void carpıncaSkor() 
	{
		sonpara = PlayerPrefs.GetInt("sonparayazi");
		yuksekSkor = PlayerPrefs.GetInt("highSkorKey");
		// eklenecekpara is zeroed once added, so a second call banks nothing more.
		sonpara = eklenecekpara + sonpara;
		eklenecekpara = 0;
		PlayerPrefs.SetInt("sonparayazi", sonpara);
		PlayerPrefs.Save();
		mg.CARPTI = false;
		// skor is compared with the stored best and saved cut to an int, so 312.9 is stored as
		// 312.
		if (skor > yuksekSkor)
		{
			yuksekskoryazi.text = sonskor.text;
			ysText.text = "NEW RECORD";
			tac.SetActive (true);
			PlayerPrefs.SetInt("highSkorKey",(int)skor);
			PlayerPrefs.Save();   
		}
		else
		{
			ysText.text = "YOUR BEST";
			tac.SetActive (false);
		}
		yuksekSkor = PlayerPrefs.GetInt("highSkorKey");
		yuksekskoryazi.text = yuksekSkor.ToString();
    }
}
