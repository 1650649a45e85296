/*
 * A star rating: star buttons call SetStarTo with a zero-based index, which lights every star up
 * to that one and shows the submit button. Submite then opens URL, adding a fixed suffix for
 * ratings of three or below.
 */
using UnityEngine;
using UnityEngine.UI;

public class RateSystem : MonoBehaviour
{
    [Header("________________ Buttons ________________")]
    [SerializeField] GameObject[] Stars;
    [SerializeField] GameObject SubmiteButton;
    [Header("___________________URL___________________")]
    [SerializeField] string URL;
    private int Value;


    void Start()
    {
        SubmiteButton.SetActive(false);
        for (int i = 0; i < Stars.Length; i++)
        {
            Stars[i].SetActive(false);
        }
    }

    public void SetStarTo(int value)
    {
        // Stores the rating one-based. For example, index 2 gives 3, so stars 0 to 2 light.
        Value = value+1;
        for (int i = 0; i < Stars.Length; i++)
        {
            Stars[i].SetActive(i+1<=(value+1));
        }
        SubmiteButton.SetActive(value+1>0);
    }

    public void Submite()
    {
        // Value stays 0 until a star is picked, so an early submit does nothing.
        if(Value > 0)
        {
            if(Value > 3)
            {
                Application.OpenURL(URL);
            }
            else
            {
                Application.OpenURL(URL + "com.Obvalor_Studios.NewLudoBoardKing");
            }
        }
    }
}
