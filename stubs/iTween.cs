// Stand-in for the iTween tweening library: each tween jumps straight to its end.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Sends the end value "to" to the "onupdate" method of "onupdatetarget".</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		GameObject receiver = args["onupdatetarget"] as GameObject ?? target;
		receiver.SendMessage((string)args["onupdate"], args["to"]);
	}

	/// <summary>Moves the local position where "islocal" is true, else the world position.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		if (IsLocal(args))
			target.transform.localPosition = End(args, target.transform.localPosition);
		else
			target.transform.position = End(args, target.transform.position);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		if (IsLocal(args))
			target.transform.localRotation = Quaternion.Euler(End(args, target.transform.localRotation.eulerAngles));
		else
			target.transform.rotation = Quaternion.Euler(End(args, target.transform.rotation.eulerAngles));
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		target.transform.localScale = End(args, target.transform.localScale);
	}

	/// <summary>Scales from the given size back to the present one, where it ends.</summary>
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
	}

	/// <summary>Shakes around the present scale, where it ends.</summary>
	public static void ShakeScale(GameObject target, Hashtable args)
	{
	}

	static bool IsLocal(Hashtable args)
	{
		return args.ContainsKey("islocal") && (bool)args["islocal"];
	}

	static Vector3 End(Hashtable args, Vector3 start)
	{
		return new Vector3(Axis(args, "x", start.x), Axis(args, "y", start.y), Axis(args, "z", start.z));
	}

	static float Axis(Hashtable args, string key, float start)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : start;
	}
}
