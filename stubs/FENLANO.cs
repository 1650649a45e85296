// Stand-in for the game's in-app purchase manager in front of the app store: it sells nothing and
// only answers the price string that its catalog, filled in by its user, holds for a product ID.
using System.Collections.Generic;
using UnityEngine;

namespace FENLANO;

public class In_App_Purchase_Manager : MonoBehaviour
{
    public Dictionary<string, string> catalog = new Dictionary<string, string>();

    public string GetLocalizedPrice(string productID) => catalog[productID];
}
