using UnityEngine;

public class UtweenRotation : MonoBehaviour 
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
    }

    void Start()
    {
        // Snaps to From as Euler angles first, in the tween's space (local or world), so the
        // rotation always begins at From rather than at the current pose.
        if (isLocal)
            gameObject.transform.localRotation = Quaternion.Euler(From);
        else
            gameObject.transform.rotation = Quaternion.Euler(From);
        iTween.RotateTo(gameObject,iTween.Hash("x",To.x,
                                            "y",To.y,
                                            "z",To.z,
                                            "delay",delay,
                                            "Time",time,
                                            "looptype",type.ToString(),
		                                    "easetype","linear",
		                                     "ignoretimescale",ignoreTimeScale,
		                                     "islocal",isLocal));
    }

    void Update()
    {
    }

    public enum LoopType
    {
		/// <summary>
		/// Member names reach iTween as text through ToString, so renaming one changes the loop
		/// setting sent.
		/// </summary>
		None,
        Loop,
        PingPong
    }
}
