/*
 * Scene and UI helpers for button events: loading scenes by build index, either given, relative to
 * the current scene or the first, quitting, opening a URL and switching objects on or off.
 */
using UnityEngine;


public class Manager : MonoBehaviour
{
    public void ChangeScene(int scene)
    {
        Application.LoadLevel(scene);
    }

    public void Exit()
    {
        Application.Quit();
    }
    public void Previous()
    {
        // From build index 3 this loads index 2.
        Application.LoadLevel(Application.loadedLevel - 1);
    }

    public void Next()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    public void Home()
    {
        Application.LoadLevel(0);
    }

    public void OpenLink(string site)
    {
        Application.OpenURL(site);
    }
    public void TOGGLE(GameObject obj)
    {
        obj.SetActive(!obj.activeSelf);
    }
    public void TOGGLE_ON(GameObject obj)
    {
        obj.SetActive(true);
    }
    public void TOGGLE_OFF(GameObject obj)
    {
        obj.SetActive(false);
    }
}
