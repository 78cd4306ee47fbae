/*
 * Spawns the chosen fighters at the Sum point shortly after the scene starts, then spawns a
 * matching controller object. Three saved 1-based choices drive it: pla1 picks from play and
 * Contr, while pla11 and pla111 each pick an optional extra from playy, with 0 meaning none.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FightWanted : MonoBehaviour
{   
   public int k;
    public int n;
    public int p;
    public GameObject[] play;
    public GameObject[] playy;
    public GameObject[] Contr;
    public Transform Sum;
    // Start is called before the first frame update
    void Start()
    {
        // Comes from PlayerPossi's selection, so it must lie between 1 and the lengths of play and
        // Contr.
        k = PlayerPrefs.GetInt("pla1");
        n = PlayerPrefs.GetInt("pla11");
        p = PlayerPrefs.GetInt("pla111");
        StartCoroutine(Summon());

    }
    IEnumerator Summon()
    {
        yield return new WaitForSeconds(0.2f);

        // Takes x and y from Sum but keeps each prefab's own z depth.
        Instantiate(play[k-1], new Vector3(Sum.transform.position.x, Sum.transform.position.y, play[k - 1].transform.position.z), Quaternion.identity);
        if (n > 0)
        {
            Instantiate(playy[n -1], new Vector3(Sum.transform.position.x, Sum.transform.position.y, playy[n-1].transform.position.z),
                                                                                                                            Quaternion.identity);
        }
        if (p > 0)
        {
            Instantiate(playy[p -1], new Vector3(Sum.transform.position.x, Sum.transform.position.y, playy[p-1].transform.position.z),
                                                                                                                            Quaternion.identity);
        }

        yield return new WaitForSeconds(2);
        Instantiate(Contr[k-1], Contr[k-1].transform.position, Quaternion.identity);

    }


}
