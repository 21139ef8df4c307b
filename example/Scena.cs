// The engine's part: one scene, and the clicks read from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scena
{
    /// <summary>
    /// Holds every object made through Obiect, in creation order; Gaseste returns the first one
    /// with a given name, and Stari reports them in this order.
    /// </summary>
    List<GameObject> obiecte = new();
    GameObject UI;
    MonoBehaviour[] scripturi;

    public Scena()
    {
        UI = Obiect("UI");
        // The stub's AddComponent calls Awake at once, so each script wakes in this order before
        // any object below exists; Start is sent only once every field is set.
        scripturi = new MonoBehaviour[] { UI.AddComponent<Manager>(), UI.AddComponent<Colorare>(), UI.AddComponent<TM1>(),
            UI.AddComponent<AwakeAnim>(), UI.AddComponent<Testul1>(), UI.AddComponent<TranzitieTest>() };
        TranzitieTest tranzitie = UI.GetComponent<TranzitieTest>();
        Obiect("Buton").AddComponent<Image>();
        Obiect("Rezultat").AddComponent<Text>();
        tranzitie.numerotare = Obiect("Numerotare").AddComponent<Text>();
        tranzitie.numerotare.text = "Intrebarea 1/9";
        tranzitie.Stanga = Obiect("Stanga", false);
        tranzitie.Dreapta = Obiect("Dreapta");
        for (int i = 1; i <= 10; i++)
            tranzitie.V[i] = Obiect("V" + i, i == 1);
        // Application's fields are static, so each new Scena resets them; with levelCount 3, the
        // stub's LoadLevel accepts only 0, 1 and 2.
        Application.levelCount = 3;
        Application.loadedLevel = 0;
        UI.SendMessage("Start");
    }

    GameObject Obiect(string nume, bool vizibil = true)
    {
        GameObject obiect = new GameObject(nume);
        obiect.SetActive(vizibil);
        obiecte.Add(obiect);
        return obiect;
    }

    public GameObject Gaseste(string nume)
    {
        return obiecte.Find(obiect => obiect.name == nume);
    }

    public void Executa(string linie)
    {
        // Splitting into at most two parts keeps everything after the first space as one argument:
        // "TM1.Ajusteaza 71" gives the script TM1, the method Ajusteaza and the text "71".
        string[] parti = linie.Split(' ', 2);
        if (parti[0] == "click")
        {
            string[] punct = parti[1].Split(' ');
            GUI.click = (float.Parse(punct[0]), float.Parse(punct[1]));
            UI.SendMessage("OnGUI");
            GUI.click = null;
            return;
        }
        string[] nume = parti[0].Split('.');
        MonoBehaviour script = scripturi.First(s => s.GetType().Name == nume[0]);
        MethodInfo metoda = script.GetType().GetMethod(nume[1]);
        // Every parameter receives the same text. A method with no parameters never reads
        // parti[1], so a line without a space, such as "Manager.Next", works. An unknown script or
        // method name throws.
        metoda.Invoke(script, metoda.GetParameters().Select(p => Argument(p.ParameterType, parti[1])).ToArray());
    }

    object Argument(Type tip, string text)
    {
        if (tip == typeof(int))
            return int.Parse(text);
        // For other types, the text is looked up as an object name. A missing name yields null for
        // a GameObject parameter, and any other type receives the raw text.
        GameObject obiect = Gaseste(text);
        return tip == typeof(GameObject) ? obiect : tip == typeof(Text) ? obiect.GetComponent<Text>() : text;
    }

    List<string> Stari()
    {
        return obiecte.Select(o => o.name + (o.activeSelf ? ": vizibil" : ": ascuns")
            + (o.GetComponent<Image>() is Image imagine ? ", " + imagine.color : "")
            + (o.GetComponent<Text>() is Text text ? ", \"" + text.text + "\"" : ""))
            .Append("Scena incarcata: " + Application.loadedLevel).ToList();
    }

    public static void Main()
    {
        Scena scena = new Scena();
        bool oprit = false;
        Application.quitting += () => oprit = true;
        List<string> stari = scena.Stari();
        string linie;
        while (!oprit && (linie = Console.ReadLine()) != null)
        {
            scena.Executa(linie);
            List<string> noi = scena.Stari();
            // Only lines absent from the previous snapshot are printed, so the starting state
            // never is and an unchanged object stays silent; anything printed during Executa comes
            // first.
            foreach (string stare in noi.Except(stari))
                Console.WriteLine(stare);
            stari = noi;
        }
    }
}
