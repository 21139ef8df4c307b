/*
 * xUnit tests that drive a Scena through the same command lines Main reads, then check object
 * visibility, Text contents, Image colors, the loaded level and captured console output. xUnit
 * builds a new TesteScena for each test, so each test starts from a fresh Scena whose constructor
 * resets Application's level fields. Console.Out and the quitting event are static and are not
 * restored between tests.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TesteScena
{
    Scena scena = new Scena();

    string Executa(params string[] linii)
    {
        StringWriter iesire = new StringWriter();
        // Console.Out is pointed at a new writer, so the returned string holds only what these
        // lines printed; it stays redirected after the call returns.
        Console.SetOut(iesire);
        foreach (string linie in linii)
            scena.Executa(linie);
        return iesire.ToString();
    }

    string Text(string nume)
    {
        return scena.Gaseste(nume).GetComponent<Text>().text;
    }

    bool Vizibil(string nume)
    {
        return scena.Gaseste(nume).activeSelf;
    }

    [Fact]
    public void Colorare_RecoloreazaButonul()
    {
        Image imagine = scena.Gaseste("Buton").GetComponent<Image>();
        Executa("Colorare.verde Buton");
        Assert.Equal(Color.green, imagine.color);
        Executa("Colorare.Yellow Buton");
        Assert.Equal(Color.yellow, imagine.color);
        Executa("Colorare.Gray Buton");
        Assert.Equal(Color.white, imagine.color);
    }

    [Fact]
    public void Manager_SchimbaScena()
    {
        Executa("Manager.ChangeScene 2", "Manager.Previous");
        Assert.Equal(1, Application.loadedLevel);
        Executa("Manager.Next");
        Assert.Equal(2, Application.loadedLevel);
        Executa("Manager.Home");
        Assert.Equal(0, Application.loadedLevel);
        Executa("Manager.Previous");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Manager_ArataSiAscunde()
    {
        // Scena starts with only V1 visible, so one TOGGLE hides it. Repeated TOGGLE_ON and
        // TOGGLE_OFF are expected to hold their state, and the last TOGGLE turns the hidden V1
        // visible again.
        Executa("Manager.TOGGLE V1");
        Assert.False(Vizibil("V1"));
        Executa("Manager.TOGGLE_ON V1", "Manager.TOGGLE_ON V1");
        Assert.True(Vizibil("V1"));
        Executa("Manager.TOGGLE_OFF V1", "Manager.TOGGLE_OFF V1", "Manager.TOGGLE V1");
        Assert.True(Vizibil("V1"));
    }

    [Fact]
    public void Manager_IeseSiDeschideLink()
    {
        bool iesit = false;
        // This handler stays attached to the static event after the test ends.
        Application.quitting += () => iesit = true;
        Executa("Manager.Exit");
        Assert.True(iesit);
        // The stub's OpenURL prints its argument, so the captured output contains it.
        Assert.Contains("https://example.org", Executa("Manager.OpenLink https://example.org"));
    }

    [Fact]
    public void TM1_Noteaza()
    {
        Executa("TM1.Verificare Rezultat");
        Assert.Equal("AI NOTA 1! \n Ai raspuns corect la 0 intrebari", Text("Rezultat"));
        Executa("TM1.Ajusteaza 71", "TM1.Verificare Rezultat");
        Assert.Equal("AI NOTA 2! \n Ai raspuns corect la 1 intrebare", Text("Rezultat"));
        // 73 replaces 71; 29 is the last question summed.
        Executa("TM1.Ajusteaza 73", "TM1.Ajusteaza 12", "TM1.Ajusteaza 291", "TM1.Verificare Rezultat");
        Assert.Equal("AI NOTA 7! \n Ai raspuns corect la 6 intrebari", Text("Rezultat"));
    }

    [Fact]
    public void Testul1_NumaraRaspunsurileCorecte()
    {
        Assert.Contains("Raspunsuri corecte: 0", Executa("click 310 410"));
        // The same Scena keeps its state across these calls, so the expected count climbs from 0
        // to 1 to 2; Contains searches everything printed by all the clicks of one call.
        Assert.Contains("Raspunsuri corecte: 1", Executa("click 310 240", "click 450 340", "click 310 410"));
        Assert.Contains("Raspunsuri corecte: 2", Executa("click 310 340", "click 310 410"));
    }

    /// <summary>
    /// Runs the method ori times, then checks that among V1 to V10 exactly Vi is visible, along
    /// with the numbering text and both arrows. Calls accumulate on the same Scena.
    /// </summary>
    void Pagina(string metoda, int ori, int i, string numerotare, bool stanga, bool dreapta)
    {
        for (int k = 0; k < ori; k++)
            Executa("TranzitieTest." + metoda);
        for (int j = 1; j <= 10; j++)
            Assert.Equal(j == i, Vizibil("V" + j));
        Assert.Equal(numerotare, Text("Numerotare"));
        Assert.Equal(stanga, Vizibil("Stanga"));
        Assert.Equal(dreapta, Vizibil("Dreapta"));
    }

    [Fact]
    public void TranzitieTest_Pagineaza()
    {
        // A move past either end would leave V's bounds.
        Executa("TranzitieTest.prev");
        // Trace: eight nexts take V1 to V9. Two more reach V10 and must stay there. One prev
        // returns to V9, eight more reach V1, and a final next shows V2 with both arrows.
        Pagina("next", 8, 9, "Intrebarea 9/9", false, true);
        Pagina("next", 2, 10, "", true, false);
        Pagina("prev", 1, 9, "Intrebarea 9/9", true, true);
        Pagina("prev", 8, 1, "Intrebarea 1/9", false, true);
        Pagina("next", 1, 2, "Intrebarea 2/9", true, true);
    }
}
