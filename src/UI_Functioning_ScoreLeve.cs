/*
 * Score-screen buttons, each loading a fixed scene by build index, so reordering the build scene
 * list changes where each button goes.
 */
using UnityEngine;

public class UI_Functioning_ScoreLeve : MonoBehaviour {

    public void Home_Button()
    {
        Application.LoadLevel(3);
    }

    public void Next_Level()
    {
        Application.LoadLevel(6);
    }
    public void Replay()
    {
        
        Application.LoadLevel(4);
    }

    public void Store_Weapons()
    {
        Application.LoadLevel(2);
    }
}
