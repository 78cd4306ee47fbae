using UnityEngine;

/// <summary>
/// Keeps the fighter's health in the static Mau, which EndFight watches; each fight starts at full
/// health MauBegin.
/// </summary>
public class HealthPla : MonoBehaviour
{
    public int MauBegin;
    public static int Mau;

    // Use this for initialization
    void Start()
    {
        Mau = MauBegin;
    }
}
