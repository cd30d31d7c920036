using UnityEngine;

public class UtweenPosition : MonoBehaviour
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
		// Seeds both ends from the position in the tween's space (local or world) when the
		// component is added or reset, so the tween does nothing until To changes.
		From = isLocal ? gameObject.transform.localPosition : gameObject.transform.position;
		To = From;
	}
	
	void Start()
	{
		// Starts from wherever the object is; From is not applied here.
		iTween.MoveTo(gameObject,iTween.Hash ("x",To.x,
                                            "y",To.y,
                                            "z",To.z,
                                            "delay",delay,
                                            "Time",time,
                                            "looptype",type.ToString(),
		                                    "easetype","linear",
		                                     "ignoretimescale",ignoreTimeScale,
		                                     "islocal",isLocal));
	}
	
	void Update ()
	{
		
	}

    public enum LoopType
    {
		None,
        Loop,
        PingPong
    }
}
