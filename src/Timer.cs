using UnityEngine.Events;
using UnityEngine;

public class Timer : MonoBehaviour {

    public float RunEvery = 5f;
    public bool Loop = true;
    public bool RunOnAwake;
    
    public UnityEvent OnTimerEnd;
    

    /// <summary>
    /// Each enable cancels the earlier schedule and starts anew. With Loop, calls come at RunEvery,
    /// 2 × RunEvery and so on, e.g. 5, 10, 15 s. RunOnAwake adds one call with no delay.
    /// </summary>
    void OnEnable()
    {
        CancelInvoke("Execute");
        if (RunOnAwake)
            Invoke("Execute", 0f);

        if (Loop)
            InvokeRepeating("Execute", RunEvery, RunEvery);
        else
            Invoke("Execute", RunEvery);
    }

    public void Execute()
    {
        OnTimerEnd.Invoke();
        

    }


}
