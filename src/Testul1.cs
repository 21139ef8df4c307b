/*
 * Draws a two-question quiz with Unity's immediate-mode GUI: each call to OnGUI draws a check
 * button, a score label and a row of toggle-style options per question. The chosen index for each
 * question is kept in fields across calls, while the score is recomputed only when the button is
 * clicked.
 */
using UnityEngine;

public class Testul1 : MonoBehaviour
{
    private static string[] options1 = new string[] { "Option 0", "Option 1", "Option 2" };

    private static string[] options2 = new string[] { "Var 0", "Var 1", "Var 2" };

    private static Rect position1 = new Rect(300, 230, 400, 100);
    private static Rect position2 = new Rect(300, 330, 400, 100);

    private static Rect positionButton = new Rect(300, 400, 100, 30);

    /// <summary>
    /// Both questions start with their last option chosen, which scores nothing.
    /// </summary>
    private int selected1 = 2;
    private int selected2 = 2;
    private int nrRaspCorecte;
    private bool isPressed = true;

    void OnGUI()
    {
        GUI.color = Color.green;
        // GUI.Button returns true only in the event pass in which the click happens.
        if (GUI.Button(positionButton, "Verifica"))
        {
            // Option 0 is the right answer to each question, so the count ends between 0 and 2.
            nrRaspCorecte = 0;
            if (selected1 == 0)
                nrRaspCorecte++;
            if (selected2 == 0)
                nrRaspCorecte++;
            Debug.Log("A fost apasat butonul VERIFICA!");
        }
        if (isPressed)
        {
            GUI.Label(new Rect(300, 450, 300, 20), "Raspunsuri corecte: " + nrRaspCorecte);
        }
        GUI.Label(new Rect(300, 200, 100, 20), "Intrebarea nr. 1: ");
        // The column count equals the number of options, so they lie in one row.
        selected1 = GUI.SelectionGrid(position1, selected1, options1, options1.Length, GUI.skin.toggle);

        GUI.Label(new Rect(300, 300, 100, 20), "Intrebarea nr. 2: ");
        selected2 = GUI.SelectionGrid(position2, selected2, options2, options2.Length, GUI.skin.toggle);
    }

    void Start() {

    }
    void Update() {

    }
}
