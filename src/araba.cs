using UnityEngine;

/// <summary>
/// The player car. Player is its pivot on the road's axis: turning it about z moves the car round
/// the road, and it moves forward along z by hiz per second. menu_gecisler turns this off in menus
/// and after a crash.
/// </summary>
public class araba : MonoBehaviour
{
    public GameObject Player;
    public GameObject nosUst;
    public float hiz = 5;
    public float hizlanma;
    public float maxhiz;
    public float minhiz;
    public float yavaslama;
    public float yuksekhiz;
    public float nosluhiz;
    public float nosDeger = 0.25f;
    // Degrees per second round the road, and nos used up per second.
    public float donmeHizi = 180;
    public float nosAzalma = 0.25f;
    public bool sag;
    public bool sol;
    public bool yav;
    public bool nosAcik;
    public bool yuksekhizacik;
    public menu_gecisler mg;
    public Tutorial tuto;

    void Update()
    {
        //sag sol: swipe modunda ekranin yarisina dokunma, digerinde telefonu egme
        sag = false;
        sol = false;
        if (tuto.sagSolKullanilabilir)
        {
            if (mg.swpacik)
            {
                if (Input.GetMouseButton(0))
                {
                    if (Input.mousePosition.x > Screen.width / 2) { sag = true; }
                    else { sol = true; }
                }
            }
            else
            {
                if (Input.acceleration.x > 0.1f) { sag = true; }
                else if (Input.acceleration.x < -0.1f) { sol = true; }
            }
        }
        if (sag) { Player.transform.Rotate(Vector3.forward * donmeHizi * Time.deltaTime); }
        if (sol) { Player.transform.Rotate(Vector3.back * donmeHizi * Time.deltaTime); }

        // Nos adds 2 to the acceleration and lifts the cap to nosluhiz; the brake wins over both.
        if (yav)
        {
            if (hiz > minhiz) { hiz = Mathf.Max(hiz - yavaslama * Time.deltaTime, minhiz); }
        }
        else if (nosAcik)
        {
            if (hiz < nosluhiz) { hiz = Mathf.Min(hiz + (hizlanma + 2) * Time.deltaTime, nosluhiz); }
        }
        else if (hiz < maxhiz)
        {
            hiz = Mathf.Min(hiz + hizlanma * Time.deltaTime, maxhiz);
        }
        yuksekhizacik = hiz >= yuksekhiz;
        Player.transform.Translate(Vector3.forward * hiz * Time.deltaTime);

        if (nosAcik)
        {
            nosDeger -= nosAzalma * Time.deltaTime;
            if (nosDeger <= 0)
            {
                nosDeger = 0;
                nosAcik = false;
            }
        }
    }
    //butonlar
    public void nos_btn()
    {
        if (tuto.nosKullanilabilir && nosDeger > 0)
        {
            nosAcik = true;
            nosUst.SetActive(false);
        }
    }
    public void yav_bas()
    {
        if (tuto.yavKullanilabilir) { yav = true; }
    }
    public void yav_birak()
    {
        yav = false;
    }
}
