/*
 * Steps through nine question panels and a final panel, held in V at indices 1 to 10, keeping one
 * active at a time and updating the counter text and the left and right arrows.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranzitieTest : MonoBehaviour
{
    public UnityEngine.UI.Text numerotare;
    public UnityEngine.GameObject Stanga;
    public UnityEngine.GameObject Dreapta;
   /// <summary>
   /// Index 0 is never used.
   /// </summary>
   public UnityEngine.GameObject[] V = new UnityEngine.GameObject[11];
    int i = 1;
    bool parcurs;

    public void next()
    {
        if (i == 10)
            return;
        if (parcurs)
            Stanga.SetActive(true);
        V[i].SetActive(false);
        i++;
        V[i].SetActive(true);

        if (i < 10)
            numerotare.text = "Intrebarea " + i + "/9";
        // Reaching the last panel clears the counter, hides the right arrow and sets parcurs,
        // after which each step back shows the right arrow again.
        if (i == 10)
        {
            numerotare.text = string.Empty;
            parcurs = true;
            Dreapta.SetActive(false);
            Stanga.SetActive(true);
        }
    }

    public void prev()
    {
        if (i == 1)
            return;
        Debug.Log(i);
        if (parcurs)
            Dreapta.SetActive(true);
        V[i].SetActive(false);
        i--;
        if (i == 1)
            Stanga.SetActive(false);
        V[i].SetActive(true);
        numerotare.text = "Intrebarea " + i+"/9";
    }
}
