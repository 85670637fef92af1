using UnityEngine;

/// <summary>
/// Switches the two game cameras and the on-screen control canvases: Input_Canvas_Cf 0 is the
/// shoot control, 1 and 2 the movement controls.
/// </summary>
public class CameraManager : MonoBehaviour
{
    public static CameraManager Cam_Manage_Reference;
    public GameObject[] Input_Canvas_Cf;
    public Camera primaryCamera, secondaryCamera;

    void Awake()
    {
        Cam_Manage_Reference = this;
    }

    /// <summary>
    /// The third-person view: primary camera on, secondary off.
    /// </summary>
    public void selectTps()
    {
        primaryCamera.enabled = true;
        secondaryCamera.enabled = false;
    }

    public void Cam_Mange_shoot()
    {
        Input_Canvas_Cf[0].SetActive(true);
    }

    /// <summary>
    /// A toggle: each call flips every control canvas, so callers count their calls.
    /// </summary>
    public void InputOnOff()
    {
        for (int i = 0; i < Input_Canvas_Cf.Length; i++)
        {
            Input_Canvas_Cf[i].SetActive(!Input_Canvas_Cf[i].activeSelf);
        }
    }
}
