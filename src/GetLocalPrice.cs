/*
 * Each time the object is enabled, sets its Text to "Buy: " plus the store's localized price for
 * productID.
 */
using System;
using UnityEngine;
using FENLANO;
using UnityEngine.UI;

public class GetLocalPrice : MonoBehaviour
{

    private Text thisT;
    public In_App_Purchase_Manager iapM;

    public String productID;

    void OnEnable()
    {
        thisT = GetComponent<Text>();
        thisT.text = "Buy: " + iapM.GetLocalizedPrice(productID);
    }
}
