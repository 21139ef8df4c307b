/*
 * Recolors a UI element passed in, usually from a button event, by setting the tint of its Image
 * component to a fixed Unity color, one color per public method.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Colorare : MonoBehaviour
{
    public void verde(GameObject buton)
    {
        // If the object has no Image component, GetComponent returns null and this assignment
        // throws.
        buton.GetComponent<Image>().color = Color.green;
    }
    public void Rosu(GameObject buton)
    {
        buton.GetComponent<Image>().color = Color.red;
    }
    public void Blue(GameObject buton)
    {
        buton.GetComponent<Image>().color = Color.blue;
    }
    public void Yellow(GameObject buton)
    {
        buton.GetComponent<Image>().color = Color.yellow;
    }
    public void Cyan(GameObject buton)
    {
        buton.GetComponent<Image>().color = Color.cyan;
    }
    public void Gray(GameObject buton)
    {
        buton.GetComponent<Image>().color = Color.white;
    }
}
