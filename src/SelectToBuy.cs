/*
 * Runs a shop page for up to 50 pirates. A con button sets the 1-based N1 and saves it under buy,
 * and Update redraws the picture, the price and the Buyyy button for that choice every frame. Buyy
 * spends gold and marks the pirate owned. Ownership lives under the same pirate keys PlayerPossi
 * reads, as pirate number N1 - 1, and gold lives under golddd, which Goldd reloads each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectToBuy : MonoBehaviour
{
    public int N1;
    public GameObject Anhh;
    public GameObject Gia;
    public GameObject Buyyy;
    public GameObject Tho;
    public GameObject Kodu;
    public int Cost;
    public static int CostCure;
    public int b;
    /// <summary>
    /// Pictures and prices by 0-based pirate index, always read at N1 - 1.
    /// </summary>
    public Sprite[] spi;
    public int[] GiaCa;
    /// <summary>
    /// Mirrors of the current gold and price, refreshed each Update.
    /// </summary>
    public int g;
    public int gi;
    // Start is called before the first frame update
    void Start()
    {
        // Shows the first pirate when the page opens.
        N1 = 1;
        PlayerPrefs.SetInt("buy", N1);

    }

    // Update is called once per frame
    void Update()
    {
        g = Goldd.Gold;
        gi = GiaCa[N1 - 1];
        Anhh.GetComponent<Image>().sprite = spi[N1 - 1];
        // A price of 250 shows as 250 K; the stored number itself is what Buyy compares and
        // subtracts.
        Gia.GetComponent<Text>().text = "" + GiaCa[N1 - 1] + " K";

        // Creates the key as 0, meaning not owned, the first time a pirate is viewed, so the read
        // below finds a stored value.
        if (!PlayerPrefs.HasKey("pirate" + (N1 -1).ToString()))
        {
            PlayerPrefs.SetInt("pirate" + (N1 - 1).ToString(), 0);
        }
        b = PlayerPrefs.GetInt("pirate" + (N1 - 1).ToString());
        // The buy button shows only for pirates not yet owned, so after a purchase it disappears
        // on the next frame.
        if (b == 0)
        {
            Buyyy.SetActive(true);
        }
        else
        {
            Buyyy.SetActive(false);
        }



    }
    public void Buyy()
    {
        
        // Equal gold is enough: with Gold at 1000000 and a price of 1000000, the purchase goes
        // through.
        if (Goldd.Gold >= GiaCa[N1-1])
        {
            ShopBu.va -= GiaCa[N1-1];
            // The new balance comes from ShopBu.va after the subtraction, and Goldd reads it back
            // into Gold on its next Update.
            PlayerPrefs.SetInt("golddd", ShopBu.va);
            // Marks pirate N1 - 1 as owned; PlayerPossi sees it when its Start runs again.
            PlayerPrefs.SetInt("pirate" + (N1 - 1).ToString(), 1);
            Tho.SetActive(false);

        }
        else
        {
            // Not enough gold: shows Kodu and changes nothing in storage.
            Kodu.SetActive(true);
        }

    }
    /// <summary>
    /// Each con handler only moves the selection, and the display follows in the next Update.
    /// </summary>
    public void con1()
    {
        N1 = 1;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con2()
    {
        N1 = 2;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con3()
    {
        N1 = 3;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con4()
    {
        N1 = 4;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con5()
    {
        N1 = 5;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con6()
    {
        N1 = 6;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con7()
    {
        N1 = 7;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con8()
    {
        N1 = 8;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con9()
    {
        N1 = 9;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con10()
    {
        N1 = 10;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con11()
    {
        N1 = 11;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con12()
    {
        N1 = 12;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con13()
    {
        N1 = 13;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con14()
    {
        N1 = 14;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con15()
    {
        N1 = 15;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con16()
    {
        N1 = 16;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con17()
    {
        N1 = 17;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con18()
    {
        N1 = 18;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con19()
    {
        N1 = 19;
        PlayerPrefs.SetInt("buy", N1);
    }
    /// <summary>
    /// Selects pirate19, the same key PlayerPossi's con20 tests.
    /// </summary>
    public void con20()
    {
        N1 = 20;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con21()
    {
        N1 = 21;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con22()
    {
        N1 = 22;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con23()
    {
        N1 = 23;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con24()
    {
        N1 = 24;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con25()
    {
        N1 = 25;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con26()
    {
        N1 = 26;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con27()
    {
        N1 = 27;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con28()
    {
        N1 = 28;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con29()
    {
        N1 = 29;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con30()
    {
        N1 = 30;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con31()
    {
        N1 = 31;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con32()
    {
        N1 = 32;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con33()
    {
        N1 = 33;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con34()
    {
        N1 = 34;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con35()
    {
        N1 = 35;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con36()
    {
        N1 = 36;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con37()
    {
        N1 = 37;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con38()
    {
        N1 = 38;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con39()
    {
        N1 = 39;
        PlayerPrefs.SetInt("buy", N1);
    }
    /// <summary>
    /// Update will read GiaCa[39] and spi[39] from the next frame on.
    /// </summary>
    public void con40()
    {
        N1 = 40;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con41()
    {
        N1 = 41;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con42()
    {
        N1 = 42;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con43()
    {
        N1 = 43;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con44()
    {
        N1 = 44;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con45()
    {
        N1 = 45;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con46()
    {
        N1 = 46;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con47()
    {
        N1 = 47;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con48()
    {
        N1 = 48;
        PlayerPrefs.SetInt("buy", N1);
    }
    public void con49()
    {
        N1 = 49;
        PlayerPrefs.SetInt("buy", N1);
    }
    /// <summary>
    /// Highest choice, so GiaCa and spi need 50 entries, and PlayerPossi has no con50 to pick this
    /// pirate.
    /// </summary>
    public void con50()
    {
        N1 = 50;
        PlayerPrefs.SetInt("buy", N1);
    }
}
