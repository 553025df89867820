/*
 * Holds the spawn point, prefabs and angle vector that yol_sonsuz writes and reads when placing
 * cars and coins.
 */
using UnityEngine;

public class random_arac : MonoBehaviour {
    
 public Transform spawnLocation1;
 public skor_para_sistemi ScoreSystem;
 public GameObject[] pieces;
    public Vector3 vektor1;
    public Vector3 vektor2;
    public Vector3 vektor3;
    void OnTriggerEnter(Collider obj)
    {
        
    }
}
