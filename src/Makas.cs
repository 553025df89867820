/*
 * Each LateUpdate during a high-speed run that is not crashed and not in ghost mode, two 0.5-unit
 * rays from makasObje look for obstacles tagged engeller. One ray runs along this object's local
 * down and one along its local up. A hit on an obstacle other than the last one scored calls
 * makasAttik. makasAttik adds per-car points to sps.ekstramakas, fills nos, spawns a popup and
 * raises the combo count sıyırdı. After two whole seconds with no new hit the combo closes, and
 * two or more hits earn a bonus that passes through animkapa and animkapa2 before it reaches the
 * score.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Makas : MonoBehaviour
{
    //degiskenler
    public GameObject skorPopup;
    public GameObject skorPopupSag;
    public GameObject skorPopupSol;
    public GameObject comboGo;
    public GameObject comboKazancAnim;
    public GameObject makasObje;
    public GameObject makasAtilanObje;
    public Transform spawn1;
    public Transform spawn2;
    public RaycastHit hitSag;
    public RaycastHit hitSol;
    public RaycastHit hitDeneme;
    public Text comboText;
    public Text comboKazancText;
    public List<GameObject> yeniSkorPopUp=new List<GameObject>();
    public int sıyırdı=1;
    public Animator comboAnim;
    public AudioSource makasSes;
    public int timer;
    public int baslangıc;
    public int ilktimer;
    public int arabayaGorePuan;
    public int guzelbisayi;
    public int ekstira;
    public int ekstira2;
    public skor_para_sistemi sps;
    public bool basla;
    public menu_gecisler mg;
    public araba_secimi asec;
    public araba ar;
    public Tur turr;
    public void OnTriggerEnter(Collider other) {
        //yolun sonu geldiginde trafikleri silme
        if(other.gameObject.GetComponent<trafik_sistemi>()){
             // Only the trafik_sistemi component is disabled; the entering object itself stays in
             // the scene.
             other.gameObject.GetComponent<trafik_sistemi>().enabled=false;
        }
    }
    public void LateUpdate()
    {
        if (mg.OYUNACiK && ar.yuksekhizacik && !mg.CARPTI2 &&!mg.ghostmode)
        {
            // sagdakine raycast
            Debug.DrawRay(makasObje.transform.position, transform.TransformDirection(Vector3.down)*0.5f, Color.magenta);
            if (Physics.Raycast(makasObje.transform.position, transform.TransformDirection(Vector3.down), out hitSag, 0.5f, 7))
            {
                // makasAtilanObje holds only the last obstacle scored, so one obstacle that stays
                // under the ray for many frames scores once.
                if (!((makasAtilanObje == hitSag.transform.gameObject))&& hitSag.transform.gameObject.tag== "engeller")
                {
                    makasAttik(true);
                }

            }
             //soldakine raycast
             Debug.DrawRay(makasObje.transform.position, transform.TransformDirection(Vector3.up)*0.5f, Color.magenta);
            if (Physics.Raycast(makasObje.transform.position, transform.TransformDirection(Vector3.up), out hitSol, 0.5f, 7))
            {
                if (!((makasAtilanObje == hitSol.transform.gameObject)) && hitSol.transform.gameObject.tag == "engeller")
                {
                    makasAttik( false);
                }

            }
            //Combo sayma
            if(guzelbisayi==mg.oyunSayisi){
                if(basla && mg.OYUNACiK){
                        // Both times are truncated to whole seconds. A hit at 3.9 s stores 3, so
                        // at 5.0 s timer is already 2, only 1.1 s after the hit.
                        timer = (int)Time.time - baslangıc;
                }
                if(timer >= 2 && !mg.CARPTI2 && sıyırdı >= 1){
                    basla=false;
                    // Clearing basla freezes timer, and setting timer to 1 stops this branch from
                    // firing again on the next frame.
                    timer=1;
                    
                    if(sıyırdı>1){
                     // The bonus grows with the square of the hits: three hits give 3 × 3 + 20 =
                     // 29. It reaches the score only in animkapa2, about 0.3 + 1.5 = 1.8 s later.
                     ekstira = sıyırdı*sıyırdı+20;
                     comboAnim.SetTrigger("gitme");
                    Invoke("animkapa",0.3f);
                    comboKazancText.text = "+" + (sıyırdı*sıyırdı+20);
                    }
                   
                }
                
            }
        }
        
        
    }
    public void makasAttik( bool sag)
    {
       
       if (mg.butonSes.enabled)
        {
            makasSes.Play();
        }
        
        // Nos fills by 0.1 per hit up to 1. At 0.95 the sum 1.05 is over 1, so the value is pinned
        // to 1 and nosUst is shown.
        if (ar.nosDeger + 0.1<=1)
        {
            ar.nosDeger = ar.nosDeger  + 0.1f;
        }
        else
        {
            ar.nosUst.SetActive(true);
            ar.nosDeger = 1;
        }
        guzelbisayi = mg.oyunSayisi; 
        baslangıc =(int)Time.time;
        sps.ekstramakas = sps.ekstramakas + (arabayaGorePuan);
        if (!sag)
        {

            skorPopup = skorPopupSol;
            makasAtilanObje = hitSol.transform.gameObject;
            yeniSkorPopUp.Add(Instantiate(skorPopup, spawn2.position, spawn2.rotation));
            yeniSkorPopUp[yeniSkorPopUp.Count - 1].transform.parent = ar.Player.transform;
            Invoke("PopupSilme", 1);
        }
        else
        {
            skorPopup = skorPopupSag;
            makasAtilanObje = hitSag.transform.gameObject;
            yeniSkorPopUp.Add(Instantiate(skorPopup, spawn1.position, spawn1.rotation));
            yeniSkorPopUp[yeniSkorPopUp.Count - 1].transform.parent = ar.Player.transform;
            Invoke("PopupSilme", 1);

        }

        // The first hit of a chain starts the count at 1. Later hits while basla holds raise it,
        // and the second hit shows comboGo.
        if (!basla)
        {
            sıyırdı=1;
            basla=true;
        }
        else{
            //Combo text ve animasyonu
            sıyırdı++;
            if(sıyırdı==2){
                comboGo.SetActive(true);
            }
            
            comboText.text="x"+ sıyırdı;
            comboAnim.SetTrigger("patlama");
            
            
            

        }
        
        yeniSkorPopUp[yeniSkorPopUp.Count - 1].GetComponent<Animator>().enabled =true;
    }

   
    public void PopupSilme()
    {
        // Every popup waits the same one second, so index 0 is the oldest popup still in the list.
        Destroy(yeniSkorPopUp[0]);
        yeniSkorPopUp.RemoveAt(0);
        
    }

    public void animkapa(){ 
        comboGo.SetActive(false);
        comboKazancAnim.SetActive(true);
        Invoke("animkapa2",1.5f);
    }
    public void animkapa2(){
        comboKazancAnim.SetActive(false);
        sps.ekstramakas = sps.ekstramakas + ekstira;
        turr.scoreAnim.SetTrigger("scoreAnim");
    }

    
}
