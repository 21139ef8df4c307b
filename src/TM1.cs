/*
 * Stores a point value per question group and shows their sum as a grade that is one higher than
 * the points.
 */
using UnityEngine;
using UnityEngine.UI;

public class TM1 : MonoBehaviour
{
    /// <summary>
    /// Static fields are set before instance fields, so nmax is already 30 here and the array gets
    /// 32 slots.
    /// </summary>
    int[] rasp = new int[nmax+2];
    static int nmax=30;
    private void Awake()
    {
        for(int i=1;i<nmax;i++)
        {
            rasp[i] = 0;
        }
    }
    public void Ajusteaza(int cod)
     {
        int grupa, cat;
        // A code of 73 stores 3 for group 7, replacing any earlier value for that group.
        cat = cod % 10;
        grupa = cod / 10;
        rasp[grupa] = cat;
     }
    public void Verificare(Text undeva)
     {
        int corect1=0;
        for(int i=1;i<nmax;i++)
        {
            corect1 = corect1 + rasp[i];
        }
        // With 8 points the grade is 9; exactly 1 point picks the singular wording.
        int punctaj = corect1 + 1;
        if (corect1 == 1)
            undeva.text = "AI NOTA " + punctaj + "! \n Ai raspuns corect la " +
            corect1 + " intrebare";
        else
            undeva.text = "AI NOTA " + punctaj + "! \n Ai raspuns corect la " +
            corect1 + " intrebari";
    }
}
