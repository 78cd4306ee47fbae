/*
 * Holds the player's gold in the static Gold, seeded to 1000000 under the golddd key on first run.
 * It reloads that key every frame, so writes from other scripts such as SelectToBuy appear on the
 * label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Goldd : MonoBehaviour
{
    public int GoldBegin;
    public static int Gold;
    public int vang;
    public GameObject score;

    // Use this for initialization
    void Start()
    {
        if (!PlayerPrefs.HasKey("golddd"))
        {
            PlayerPrefs.SetInt("golddd", 1000000);
            Gold = PlayerPrefs.GetInt("golddd");
        }
        else
        {
            Gold = PlayerPrefs.GetInt("golddd");
        }
    }

    // Update is called once per frame
    void Update()
    {
        Gold = PlayerPrefs.GetInt("golddd");
        PlayerPrefs.SetInt("golddd", Gold);
        vang = Gold;
        score.GetComponent<Text>().text = "Gold: " + Gold;
    }
    
}
