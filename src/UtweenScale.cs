/*
 * Scales the object linearly toward To through iTween when play starts, applying the delay,
 * duration, loop mode and time-scale choice from the public fields.
 */
using UnityEngine;

public class UtweenScale : MonoBehaviour 
{
    public Vector3 From;
    public Vector3 To;
    public float time = 1;
    public float delay = 0;
	public LoopType type = LoopType.None;
	public bool isLocal = true;
	public bool ignoreTimeScale = false;
	
    void Reset()
    {
		// Seeds both ends from the current local scale when added or reset, so nothing changes
		// until To is edited.
		From = gameObject.transform.localScale;
		To = From;
    }
	
    void Start()
    {
		iTween.ScaleTo(gameObject,iTween.Hash("x",To.x,
                                            "y",To.y,
                                            "z",To.z,
                                            "delay",delay,
                                            "Time",time,
                                            "looptype",type.ToString(),
		                                    "easetype","linear",
		                                     "ignoretimescale",ignoreTimeScale));
    }
	
    void Update()
    {
    }
	
    /// <summary>
    /// Each name reaches iTween as text through ToString, as its looptype value.
    /// </summary>
    public enum LoopType
    {
		None,
        Loop,
        PingPong
    }
}
