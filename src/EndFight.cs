/*
 * Waits until HealthPla.Mau drops to zero or below, then, after a two-second delay, activates the
 * thoat object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EndFight : MonoBehaviour
{

    public GameObject thoat;

    // Update is called once per frame
    void Update()
    {
        if (HealthPla.Mau <= 0)
        {
            StartCoroutine(KetThuc());
        }
    }

    IEnumerator KetThuc()
    {
        yield return new WaitForSeconds(2);
        thoat.SetActive(true);

    }

}
