/*
 * Drives a selection grid for pirates. It loads which pirates are owned from the pirate0, pirate1,
 * ... keys and paints each slot's Image with its own sprite or the shared locked sprite ui. It
 * saves the chosen 1-based number under pla1, which FightWanted reads as its k. Start must run
 * first, since it clears pla1 to 0 and fills k. The con1 to con46 button handlers differ only in
 * the number they test and store, and SelectToBuy writes the same pirate keys when a purchase
 * succeeds.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerPossi : MonoBehaviour
{
    /// <summary>
    /// Ownership flags by 0-based slot, where nonzero means owned. They are filled only in Start,
    /// so a purchase written later is seen only when this component starts again.
    /// </summary>
    public int[] k;
    /// <summary>
    /// Slot objects carrying an Image, indexed like k and spi.
    /// </summary>
    public GameObject[] Pirat;
    public Sprite ui;
    public Sprite[] spi;
    /// <summary>
    /// Slots with an index up to n count as selectable without ownership, and Update leaves the
    /// sprites of slots below n untouched.
    /// </summary>
    public int n;
    /// <summary>
    /// Last number pressed, 1-based, kept even when the choice is refused and not saved.
    /// </summary>
    public int N1;
    // Start is called before the first frame update


    void Start()
    {
        N1 = 0;
        // Clears any earlier choice, so pla1 stays 0 until a valid button is pressed.
        PlayerPrefs.SetInt("pla1", N1);
        
        for (int i = 0; i < k.Length; i++)
        {
            // Missing keys are created as 0, meaning not owned, so each slot in k starts from a
            // stored value.
            if (!PlayerPrefs.HasKey("pirate" + i.ToString()))
            {
                PlayerPrefs.SetInt("pirate" + i.ToString(), 0);
            }
            k[i] = PlayerPrefs.GetInt("pirate" + i.ToString());
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Starts at n, not 0; for n = 3, slots 0 to 2 keep their current sprite.
        for (int i = n; i < k.Length; i++)
        {
            
            if (k[i] != 0)
            {

                // Pirat and spi need at least k.Length entries, since they share this index.
                Pirat[i].GetComponent<Image>().sprite = spi[i];
                
            }
            else
            {
                Pirat[i].GetComponent<Image>().sprite = ui;

            }
        }
    }
    /// <summary>
    /// Stores 1 under pla1 when slot 0 is owned or 0 &lt;= n. The left test reads k[N1-1] before
    /// the n test, so k needs at least N1 entries for every handler. Example with n = 2: con1 to
    /// con3 always save, while con4 saves only if k[3] is nonzero; otherwise N1 becomes 4 and pla1
    /// keeps its old value.
    /// </summary>
    public void con1()
    {
        N1 = 1;
        if ( k[N1-1] != 0|| N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con2()
    {
        N1 = 2;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con3()
    {
        N1 = 3;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con4()
    {
        N1 = 4;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con5()
    {
        N1 = 5;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con6()
    {
        N1 = 6;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con7()
    {
        N1 = 7;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con8()
    {
        N1 = 8;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con9()
    {
        N1 = 9;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    /// <summary>
    /// Slot index 9 is saved when n is at least 9, or when pirate9 was nonzero at Start.
    /// </summary>
    public void con10()
    {
        N1 = 10;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con11()
    {
        N1 = 11;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con12()
    {
        N1 = 12;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con13()
    {
        N1 = 13;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con14()
    {
        N1 = 14;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    /// <summary>
    /// Writes 15 to pla1, which FightWanted then uses as play[14] and Contr[14], so those arrays
    /// need 15 entries too.
    /// </summary>
    public void con15()
    {
        N1 = 15;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con16()
    {
        N1 = 16;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con17()
    {
        N1 = 17;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con18()
    {
        N1 = 18;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con19()
    {
        N1 = 19;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con20()
    {
        N1 = 20;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con21()
    {
        N1 = 21;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con22()
    {
        N1 = 22;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con23()
    {
        N1 = 23;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con24()
    {
        N1 = 24;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    /// <summary>
    /// Same rule with index 24; with n = 0, only an owned k[24] lets the choice through.
    /// </summary>
    public void con25()
    {
        N1 = 25;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con26()
    {
        N1 = 26;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con27()
    {
        N1 = 27;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con28()
    {
        N1 = 28;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con29()
    {
        N1 = 29;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }

    public void con30()
    {
        N1 = 30;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con31()
    {
        N1 = 31;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con32()
    {
        N1 = 32;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con33()
    {
        N1 = 33;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con34()
    {
        N1 = 34;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    /// <summary>
    /// Uses index 34, both in k and in the pirate34 key that SelectToBuy's con35 selects.
    /// </summary>
    public void con35()
    {
        N1 = 35;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con36()
    {
        N1 = 36;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con37()
    {
        N1 = 37;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con38()
    {
        N1 = 38;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con39()
    {
        N1 = 39;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }

    public void con40()
    {
        N1 = 40;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con41()
    {
        N1 = 41;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con42()
    {
        N1 = 42;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con43()
    {
        N1 = 43;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con44()
    {
        N1 = 44;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }
    public void con45()
    {
        N1 = 45;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }

    /// <summary>
    /// Highest handler here, reading k[45]; SelectToBuy offers up to 50 numbers, so slots 46 to 49
    /// have no handler in this component.
    /// </summary>
    public void con46()
    {
        N1 = 46;
        if (k[N1 - 1] != 0 || N1 - 1 <= n)
        {
            PlayerPrefs.SetInt("pla1", N1);
        }
    }

}
