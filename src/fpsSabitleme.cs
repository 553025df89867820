/*
 * Asks Unity to aim for 100 frames per second, once, when the object starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class fpsSabitleme : MonoBehaviour {

    public Text fpsText;
    public float deltaTime = 0.0f;

    // Use this for initialization
    void Start () {
        Application.targetFrameRate = 100;
	}
	
	
}
