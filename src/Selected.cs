using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The toggles of one kind of part, index-matched to that part array of CarEdit.
/// </summary>
public class Selected : MonoBehaviour
{
    public Toggle[] Selecteds;
}
