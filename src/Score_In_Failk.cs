/*
 * Fills the fail-screen labels once: earned always shows 0, and total shows the stored
 * Total_Money, which is 0 when the key is missing.
 */
using UnityEngine;

public class Score_In_Failk : MonoBehaviour {

    public GameObject Earned_Score;
    public GameObject Total_srore;

	void Start ()
    {
        Earned_Score.GetComponent<UILabel>().text = 0.ToString();
        Total_srore.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Money").ToString();
    }
}
