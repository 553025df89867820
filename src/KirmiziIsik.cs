/*
 * While mg.OYUNACiK is true, alpha moves one step per frame toward 10 when ar.yav is set and
 * toward -5 otherwise, then renk is written into reng's colour and emission colour.
 */
using UnityEngine;

public class KirmiziIsik : MonoBehaviour
{
    public Color renk;
    public Material reng;
    public araba ar;
    public menu_gecisler mg;
    public float alpha=-5;
    void Update()
    {
        if (mg.OYUNACiK == true) {
            if (ar.yav)
            {

               if(alpha<10){
                    alpha++;
                }

            }
            else{
                if(alpha>-5){
                alpha--;

                }
            }
            
            renk.a=alpha;
            reng.color = renk;
            reng.SetColor("_EmissionColor",renk);
            reng.EnableKeyword("_EMISSION");
        }
    }
}
