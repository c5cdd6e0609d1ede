using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "+ money" popup: pirice shows the payout.
/// </summary>
public class Moneyboard : MonoBehaviour
{
    public Text pirice;
}
