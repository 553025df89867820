/*
 * Randomizes the bend of the camera's CurvedWorld_Controller. YolRandomSekil redraws leftRightSize
 * and upDownSize from −9 to 9 until each lies outside −2 to 2, then sets both offsets to 17.
 */
using UnityEngine;
using VacuumShaders.CurvedWorld;

public class yonDegistirme : MonoBehaviour {
    public GameObject yol;
    public GameObject kameraforkontroller;
    public Vector4 yeniPos;
    public Material[] allObjects;
    public Shader shader;
    public bool solaGeldi = false;
    public bool sagaGeldi = false;
    public float xx = 0;
	public float yy = 0;
    public float xxU = 0;
    public float yyU = 0;
    public float Offset1;
    public float Offset2;
    public float Offset3;
    public float Offset4;
    public menu_gecisler MenuTransitions;

    public void YolRandomSekil()
    {
        // The int Random.Range excludes 10. Rejecting −2 to 2 leaves 14 of 19 values, so each loop
        // ends after about 1.4 draws on average.
        while(true)
        {
            kameraforkontroller.transform.GetComponent<CurvedWorld_Controller>().leftRightSize = UnityEngine.Random.Range(-9, 10);
            if(kameraforkontroller.transform.GetComponent<CurvedWorld_Controller>().leftRightSize >= -2 && kameraforkontroller.transform.GetComponent<CurvedWorld_Controller>().leftRightSize <= 2)
            {
                continue;
            } else
            {
                break;
            }

        }
        while(true)
        {
            kameraforkontroller.transform.GetComponent<CurvedWorld_Controller>().upDownSize = UnityEngine.Random.Range(-9, 10);
            if (kameraforkontroller.transform.GetComponent<CurvedWorld_Controller>().upDownSize >= -2 && kameraforkontroller.transform.GetComponent<CurvedWorld_Controller>().upDownSize <= 2)
            {
                continue;
            }
            else
            {
                break;
            }

        }


        kameraforkontroller.transform.GetComponent<CurvedWorld_Controller>().leftRightOffset = 17;
        kameraforkontroller.transform.GetComponent<CurvedWorld_Controller>().upDownOffset = 17;
    }
}
