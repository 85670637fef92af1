/*
 * Each weapon slot holds a weaponvalue, and clickbutton copies it into the static Selectedno
 * shared by all slots. Every slot's Update shows its glow and model only when it is the selected
 * slot. An unlocked selection is saved as WeaponSelected; a locked one shows Buy, the cost and the
 * video bar through PopupManager.pm.
 */
using UnityEngine;

public class WeaponInfo : MonoBehaviour {
    public GameObject glow;
    public int weaponvalue;
    public static int Selectedno;
    public GameObject model;
    public GameObject costlabel;
    public GameObject Buy;
    // Use this for initialization
    void Start()
    {

        // Weapon 0 is always marked unlocked, and since Selectedno starts at 0 it is the default
        // pick.
        PlayerPrefs.SetInt("WeaponUnlock0", 1);


    }
    // Update is called once per frame
    void Update()
    {

     if(Selectedno==weaponvalue)
        {
            if (PlayerPrefs.GetInt("WeaponUnlock"+Selectedno) == 1)
            {
                Buy.SetActive(false);
                PlayerPrefs.SetInt("WeaponSelected", Selectedno);


                costlabel.SetActive(false);
                PopupManager.pm.watchvideobardisable();
               

            }
            else
            {
                Buy.SetActive(true);
               


                PopupManager.pm.watchvideobarenable();
                costlabel.SetActive(true);
                
            }
            glow.SetActive(true);
            model.SetActive(true);
        }
        else
        {
            glow.SetActive(false);
            model.SetActive(false);
        }
     
    }
    public void clickbutton()
    {
        Selectedno = weaponvalue;

        

        
    }
}
