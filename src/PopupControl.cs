using UnityEngine;

/// <summary>
/// Lives across scene loads so the static flag survives, making the unlock popup show once per app
/// run.
/// </summary>
public class PopupControl : MonoBehaviour {
	public static bool popupstart;
	// Use this for initialization
	void Start () 
	{
		DontDestroyOnLoad (gameObject);
	}
	

}
