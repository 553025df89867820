/*
 * Lays 65 road pieces and recycles them as the camera advances, decorating each placed piece
 * through arackoy with either a car or a coin. baslat must run first, after the splash screen, to
 * fill yollar and set sayac to 65; Update only moves existing entries. arackoy shares spawn state
 * with random_arac and rotates its spawn point about z to choose one of eight 45° positions.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public class yol_sonsuz : MonoBehaviour {

    public GameObject Yol;
    public GameObject para;
    public Transform Kamera;
    public Transform karakter;
    public int YolSayisi = 65;
    public int sayac = 0;
    public int sayac2 = -1;
    public int FirstPrefab = 0;
    public int YolUzunluk = 2;
    public int paraSpawnSayac = 0;
    public int paraSpawnSayacS = 0;
    public int rast = 0;
    public int kolidirEnterİçinYS = 0;
    public int randomtut = -2;
    public int ystut;
    public int rs;
    public int rs2;
    public float BastakiyolZ = 0F;
    public bool altyol = false;
    public bool paraS = false;
    public Tutorial tuto;
    public silme ObstacleRemover;
    public menu_gecisler MenuTransitions;
    public random_arac RandomCarSpawner;
    public skor_para_sistemi ScoreSystem;
    public List<GameObject> yollar = new List<GameObject>();
    public List<GameObject> arabalar = new List<GameObject>();

    // Update is called once per frame
    void Update () {
        if (MenuTransitions.OYUNACiK) { 
            float kameraZ = Kamera.position.z;
            // Example with YolUzunluk 2: sayac 65 triggers at camera z 20, becomes 66, and moves
            // yollar[0] to z 130, just past the last piece at 128.
            if (kameraZ >= (sayac - 55) * YolUzunluk)
            {
                sayac += 1;


                // sayac2 cycles 0 to 64, so each recycled piece is the one furthest behind. The 64
                // must match the 65 pieces built in yol.
                if (sayac2 < 64)
                {
                    sayac2 += 1;
                }
                else
                {
                    sayac2 = 0;
                }
                yollar[sayac2].transform.position = new Vector3(0, 0, YolUzunluk * (sayac - 1));


                arackoy(yollar[sayac2], sayac);


            }
        }
    }

    void yol()
    {
        for (int i = 0; i < 65; i++)
        {
            Vector3 konum = new Vector3(0, 0, i * YolUzunluk);
            yollar.Add(Instantiate(Yol, konum, Yol.transform.rotation));
            // On a first launch the first 41 pieces (i 0 to 40) stay empty, otherwise the first
            // 17, leaving an open start.
            if(tuto.ilkGiris == 0)
            {
                if(i > 40)
                {
                    arackoy(yollar[yollar.Count - 1], 6);
                }
            } else
            {
                if (i > 16)
                {
                    arackoy(yollar[yollar.Count - 1], 6);
                }
            }
        }
    }

    public void baslat()
    {
        if(SplashScreen.isFinished)
        {
            yol();
            // Counts the pieces just laid, so the next recycled piece is placed at index 65.
            sayac = 65;
        }
    }

    public void arackoy(GameObject yl, int sayi)
    {
        kolidirEnterİçinYS += 1;
        paraSpawnSayac += 1;
        // Child 0 of each road piece is the spawn anchor. Its z rotation is rewritten below to
        // pick the position around the road.
        RandomCarSpawner.spawnLocation1 = yl.transform.GetChild(0).transform;
        RandomCarSpawner.vektor1 = RandomCarSpawner.spawnLocation1.transform.eulerAngles;


        // Coin runs start when (count + 100) is a multiple of 300, i.e. at pieces 200, 500 and so
        // on. An rs of -1 lets the first lane be any of the eight.
        if ((paraSpawnSayac + 100) % 300 == 0)
        {
            paraSpawnSayacS = paraSpawnSayac;
            rs = -1;
            paraS = true;
        }

        if (paraS)
        {
            // While paraS is set no cars spawn. Coins fill offsets 31 to 80, and paraS clears at
            // offset 81, so that piece is also empty.
            if (paraSpawnSayac > paraSpawnSayacS + 30)
            {
                if (paraSpawnSayac <= paraSpawnSayacS + 80)
                {
                    // A new lane is drawn only on odd counts, so each lane holds for two pieces.
                    // The loop redraws until the lane differs from the previous one.
                    if(paraSpawnSayac % 2 == 1)
                    {
                        while(true)
                        {
                            rs2 = UnityEngine.Random.Range(0, 8); //8

                            if (rs2 != rs)
                            {
                                rs = rs2;
                                break;
                            }

                        }
                    }

                    // Lane index 0 to 7 becomes a z angle of 45·rs−1 degrees; rs 3 gives 134.
                    RandomCarSpawner.vektor1.z = (45 * rs) - 1;
                    RandomCarSpawner.spawnLocation1.transform.eulerAngles = RandomCarSpawner.vektor1;
                    Instantiate(para, RandomCarSpawner.spawnLocation1.position, RandomCarSpawner.spawnLocation1.transform.rotation);

                } else if (paraSpawnSayac > paraSpawnSayacS + 80)
                {
                    paraS = false;
                }
                
            }
        }
        else
        {
            // Parsed as (near start and count divisible by 2 or 3) or far. While mesafe−20 < 100,
            // four of every six pieces get a car; after that every piece does.
            if (ScoreSystem.mesafe - 20f < 100f && (kolidirEnterİçinYS % 2 == 0 || kolidirEnterİçinYS % 3 == 0) || ScoreSystem.mesafe - 20f >= 100f)
            {
                // altyol flips on every car, so consecutive cars alternate between lanes 0 to 3
                // and lanes 4 to 7.
                altyol = !altyol;
                if (altyol == true)
                {
                    rs = UnityEngine.Random.Range(0, 4); //4
                    RandomCarSpawner.vektor1.z = (45 * rs) - 1;
                    randomtut = rs;
                }
                else
                {
                    rs = UnityEngine.Random.Range(4, 8);
                    RandomCarSpawner.vektor1.z = (45 * rs) - 1;
                    randomtut = rs;
                }

                ystut = kolidirEnterİçinYS;
                RandomCarSpawner.spawnLocation1.transform.eulerAngles = RandomCarSpawner.vektor1;
                // Random.Range(0, 18) gives 0 to 17, so only the first 18 prefabs are used.
                Instantiate(RandomCarSpawner.pieces[UnityEngine.Random.Range(0, 18)], RandomCarSpawner.spawnLocation1.position, RandomCarSpawner.spawnLocation1.transform.rotation);
            }
        }
    }
}
