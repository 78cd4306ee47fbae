/*
 * Ends a match once either object tagged Mau or Mau1 is at x 0 or less. After one second it shows
 * Hwin if only Mau1 crossed, Jwin if only Mau did, and neither if both, then shows thoat a second
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ResMulti : MonoBehaviour
{
    public GameObject Hwin;
    public GameObject Jwin;
    public GameObject thoat;
    public int h;
    public GameObject MMa;
    public GameObject MMa1;
    public float a;
    public float a1;
    // Start is called before the first frame update
    void Start()
    {
        MMa = GameObject.FindGameObjectWithTag("Mau");
        MMa1 = GameObject.FindGameObjectWithTag("Mau1");
    }

    // Update is called once per frame
    void Update()
    {
        h = PlayerPrefs.GetInt("Ho");
        a = MMa.transform.position.x;
        a1 = MMa1.transform.position.x;
        if (a <= 0||a1<=0)
        {
            StartCoroutine(KetThuc());
        }
    }

    IEnumerator KetThuc()
    {
        yield return new WaitForSeconds(1);
        // a and a1 are refreshed every frame, so this uses the positions from a second after the
        // trigger.
        if (a > 0 && a1 <= 0)
        {
            Hwin.SetActive(true);
        }
        if (a <= 0 && a1 > 0)
        {
            Jwin.SetActive(true);
        }

        yield return new WaitForSeconds(1);
        thoat.SetActive(true);

    }

}
