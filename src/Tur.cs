/*
 * Scores a manoeuvre in which the car's z angle swings about 150° away from where it started and
 * then comes back, but only while high speed is on. There is one detector for ar.sag and one for
 * ar.sol. Each detector records the start angle once, arms when the angle enters a 145–155° window
 * away from it, and fires when the angle returns to within 4° of the start. A score sets agp from
 * the chosen car, fills nos and shows that side's animation. Two seconds later it adds agp to
 * sps.ekstratur.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tur : MonoBehaviour
{
    public bool basla;
    public bool basla2;
    public int arababaslangıckonumz;
    public int arabaeski;
    public bool turAtabilirsin1;
    public bool turAtabilirsin2;
    public GameObject sagTurAnim;
    public GameObject solTurAnim;
    public Text tekstsol;
    public Text tekstsag;
    public Animator scoreAnim;
    public int agp;

    public araba ar;
    public skor_para_sistemi sps;
    public araba_secimi asec;
    public menu_gecisler mg;
    void Update()
    {
        // Nothing is tracked while mg.OYUNACiK is false; flags and start angles keep their values
        // until play resumes.
        if (mg.OYUNACiK==true) {
        if (ar.Player.transform.rotation.eulerAngles.z > 50)//yanlamasına gözüken bug icin
        {
            if (ar.yuksekhizacik)//yüksek hız acıkken ve arabanın yönü girmeden önce direk basladık
            {
                if (ar.sag == true)//saga girerken
                {
                    if (basla == false)//bazı degerleri bi kere almak icin bea
                    {
                    basla = true;//basladik
                    // This runs once per attempt. basla stays true until a turn is scored, so this
                    // start angle is kept until then.
                    arababaslangıckonumz = (int)ar.Player.transform.rotation.eulerAngles.z;
                    arabaeski = (int)ar.Player.transform.position.z;
                    }
                    // The split keeps the arming window inside the 0–360 range of eulerAngles.
                    // Below 204 the window tops out at 203 + 155 = 358, and from 204 up it starts
                    // no lower than 204 − 155 = 49.
                    if (arababaslangıckonumz < 204)//hareket kontrol özelliklerinden dolayı derece fark ediyor farklı 
                    {
                        if (basla == true)
                        {
                            // Example: a start of 60 arms anywhere between 205 and 215 degrees.
                            if (ar.Player.transform.rotation.eulerAngles.z >= arababaslangıckonumz + 145)
                            {
                                if (ar.Player.transform.rotation.eulerAngles.z <= arababaslangıckonumz + 155)
                                {
                                    // Arming only latches true; leaving the window afterwards does
                                    // not disarm it.
                                    turAtabilirsin1 = true;
                                }
                            }

                         }
                    }
                    else{
                        if (basla == true)
                        {
                            // Example: a start of 250 arms anywhere between 95 and 105 degrees.
                            if (ar.Player.transform.rotation.eulerAngles.z >= arababaslangıckonumz - 155)
                            {
                                if (ar.Player.transform.rotation.eulerAngles.z <= arababaslangıckonumz - 145)
                                {
                                    turAtabilirsin1 = true;
                                }
                            }

                        }

                    }
                    if(turAtabilirsin1==true){
                        // Completion needs the angle back within ±4 of the start, so a start of 60
                        // scores from 56 to 64. The outer check demands more than 50, so any part
                        // of this window at or below 50 is never reached.
                        if(ar.Player.transform.rotation.eulerAngles.z>=arababaslangıckonumz-4){
                            if(ar.Player.transform.rotation.eulerAngles.z<=arababaslangıckonumz+4){
                                basla = false;
                                
                                 // Maps karaktersayi 1–9 to 250 plus 25 per step, and 10 to 500.
                                 // Any other value leaves agp as it was.
                                 switch (asec.karaktersayi)
                                {   //kazancı arabaya göre belirlyorsun
                                    case 1:
                                        agp = 250;
                                        break;
                                    case 2:
                                        agp = 275;
                                        break;
                                    case 3:
                                        agp = 300;
                                        break;
                                    case 4:
                                        agp = 325;
                                        break;
                                    case 5:
                                        agp = 350;
                                        break;
                                    case 6:
                                        agp = 375;
                                        break;
                                    case 7:
                                        agp = 400;
                                        break;
                                    case 8:
                                        agp = 425;
                                        break;
                                    case 9:
                                        agp = 450;
                                        break;
                                    case 10:
                                        agp = 500;
                                        break;
                                }
                                // Disarming here and clearing basla above means the next
                                // qualifying frame starts a fresh attempt with a new start angle.
                                turAtabilirsin1 = false;
                                tekstsag.text="+"+agp;
                                sagTurAnim.SetActive(true);
                                // A scored turn fills nos completely rather than by steps.
                                ar.nosDeger = 1;
                                ar.nosUst.SetActive(true);
                                // agp is read again when Bitirsag runs two seconds later, so the
                                // value at that moment is what reaches the score.
                                Invoke("Bitirsag",2);
                                
                            }
                        }

                    }

                }
                // The left detector mirrors the right one with its own basla2 and turAtabilirsin2
                // flags. It shares arababaslangıckonumz, so whichever side records last sets the
                // start angle both compare against.
                if (ar.sol == true)
                {
                    if (basla2 == false)
                    {
                        basla2 = true;
                        arababaslangıckonumz = (int)ar.Player.transform.rotation.eulerAngles.z;
                        arabaeski = (int)ar.Player.transform.position.z;
                    }
                
                    if (arababaslangıckonumz < 204)
                    {
                        if (basla2 == true)
                        {
                            if (ar.Player.transform.rotation.eulerAngles.z >= arababaslangıckonumz + 145)
                            {
                                if (ar.Player.transform.rotation.eulerAngles.z <= arababaslangıckonumz + 155)
                                {
                                    turAtabilirsin2 = true;
                                }
                            }

                         }
                    }
                    else{
                     
                        if (basla2 == true)
                        {
                            if (ar.Player.transform.rotation.eulerAngles.z >= arababaslangıckonumz - 155)
                            {
                                if (ar.Player.transform.rotation.eulerAngles.z <= arababaslangıckonumz - 145)
                                {
                                    turAtabilirsin2 = true;
                                }
                            }

                        }

                    }
                    // Once armed, a later return to within 4° of the start scores however long it
                    // takes, as long as the outer speed and angle checks keep passing.
                    if(turAtabilirsin2==true){
            
                        if(ar.Player.transform.rotation.eulerAngles.z>=arababaslangıckonumz-4){
                            if(ar.Player.transform.rotation.eulerAngles.z<=arababaslangıckonumz+4){
                                basla2 = false;
                             switch (asec.karaktersayi)
                                {
                                    case 1:
                                        agp = 250;
                                        break;
                                    case 2:
                                        agp = 275;
                                        break;
                                    case 3:
                                        agp = 300;
                                        break;
                                    case 4:
                                        agp = 325;
                                        break;
                                    case 5:
                                        agp = 350;
                                        break;
                                    case 6:
                                        agp = 375;
                                        break;
                                    case 7:
                                        agp = 400;
                                        break;
                                    case 8:
                                        agp = 425;
                                        break;
                                    case 9:
                                        agp = 450;
                                        break;
                                    case 10:
                                        agp = 500;
                                        break;
                                }
                                turAtabilirsin2 = false;
                                tekstsol.text="+"+agp;
                                ar.nosDeger = 1;
                                ar.nosUst.SetActive(true);
                                solTurAnim.SetActive(true);
                                Invoke("Bitirsol",2);
                                
                                

                            }
                        }

                    }
                }

                

            }
            
           
        }
        }
    }
    /// <summary>
    /// Both finishers close their side's animation, add agp to sps.ekstratur and fire the shared
    /// score animation.
    /// </summary>
    void Bitirsol(){
        solTurAnim.SetActive(false);
        sps.ekstratur = sps.ekstratur  + (agp);
        scoreAnim.SetTrigger("scoreAnim");
    }
    void Bitirsag(){
        sagTurAnim.SetActive(false);
        sps.ekstratur = sps.ekstratur  + (agp);
        scoreAnim.SetTrigger("scoreAnim");
    
    }
    
   

}
