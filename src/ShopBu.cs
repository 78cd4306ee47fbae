using UnityEngine;

/// <summary>
/// Mirrors stored gold "golddd" into the static va each frame, the balance that SelectToBuy.Buyy
/// takes a price off.
/// </summary>
public class ShopBu : MonoBehaviour
{
    public static int va;

    // Update is called once per frame
    void Update()
    {
        va = PlayerPrefs.GetInt("golddd");
    }
}
