using UnityEngine;

public class CamOneTwoUnableDisable : MonoBehaviour
{
    public static CamOneTwoUnableDisable cam12reference;
    public bool cooldown;

    /// <summary>
    /// True while FirstHit holds 42, the mark zBloodParticle.DestroyHitGob writes at the creature's
    /// death. It is read when asked, so a mark overwritten by a creature's Start or a hit is never
    /// seen.
    /// </summary>
    public bool Dead_Finale
    {
        get { return PlayerPrefs.GetInt("FirstHit") == 42; }
    }

    void Awake()
    {
        cam12reference = this;
    }
}
