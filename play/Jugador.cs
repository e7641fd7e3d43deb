/*
 * Drives the game from typed commands. Empezar resets the host, loads the Juego scene and lets it
 * settle; Ejecutar then splits each line into words and dispatches on the first. Button commands
 * pass through Clic, which refuses hidden or disabled objects before clicking. The send and
 * inspect commands find components by type name through reflection. Every acting command ends in
 * Esperar, which runs frames until Quieto sees nothing moving.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Plays the game as a player does: one command a line, clicks refused on hidden or disabled buttons,
// then time runs until the book is still.
public class Jugador
{
    public const string Ayuda = "next | prev | dead | chapter N | exit | slot L|R K | pick IDEA | zoom K | time K | touch K | " +
        "key left|right|escape|0-9 | click | wait SECONDS | send COMPONENT METHOD [ARGS] | inspect COMPONENT | show | quit";

    public static Jugador Empezar()
    {
        Host.Reset();
        Escena.Registrar();
        Host.LoadScene("Juego");
        var jugador = new Jugador();
        jugador.Esperar();
        return jugador;
    }

    static LevelManager Nivel => LevelManager.Instance;
    static UIManager UI => UIManager.Instance;

    /// <summary>
    /// Bad arguments come back as "not understood": "chapter" alone is an IndexOutOfRangeException,
    /// "chapter x" a FormatException, and sending to a missing method fails on a null MethodInfo.
    /// </summary>
    public string Ejecutar(string linea)
    {
        try { return Comando(linea); }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is NullReferenceException
            || e is AmbiguousMatchException || e is ArgumentException)
        {
            return "not understood: " + linea + "; commands: " + Ayuda;
        }
    }

    string Comando(string linea)
    {
        var p = linea.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0) return "";
        string r;
        // Cases that break go on to Esperar; wait, inspect, show and unknown words return without
        // settling frames.
        switch (p[0])
        {
            case "next": r = Clic(UI.nextPage); break;
            case "prev": r = Clic(UI.prevPage); break;
            case "dead": r = Clic(UI.deadBtn.gameObject); break;
            case "chapter": r = Clic(UI.botonera.botones[int.Parse(p[1]) - 1].gameObject); break;
            case "exit": r = Clic(UI.exitPanel.transform.GetChild(0).gameObject); break;
            case "slot":
                var pagina = p[1].ToUpper() == "L" ? Pantalla.Izquierda : Pantalla.Derecha;
                if (pagina == null) return "no page there";
                r = Clic(pagina.botonesIdea[int.Parse(p[2])].gameObject);
                break;
            case "pick":
                var chest = UI.chest.ideas;
                // Matches the idea's ToString against the first word ("pick 5"), or its Palabra
                // against all remaining words ignoring case ("pick Grass"); the first match's
                // chest index picks the panel option.
                int opcion = chest.FindIndex(i => i.ToString() == p[1] || Pantalla.Palabra(i).Equals(string.Join(" ", p.Skip(1)), StringComparison.OrdinalIgnoreCase));
                if (!UI.panelDeIdeas.gameObject.activeSelf) return "refused: the ideas panel is closed";
                if (opcion < 0) return "refused: the chest holds no idea " + p[1];
                r = Clic(UI.panelDeIdeas.opciones[opcion].gameObject);
                break;
            case "zoom": r = Clic(Pantalla.Visibles(pg => pg.zoomButton.Select(z => z.gameObject), int.Parse(p[1]))); break;
            case "time": r = Clic(Pantalla.Visibles(pg => pg.timeButton.Select(z => z.gameObject), int.Parse(p[1]))); break;
            case "touch": r = Clic(Pantalla.Visibles(pg => pg.switchImages.Select(z => z.gameObject), int.Parse(p[1]))); break;
            case "key":
                Input.Tap(Tecla(p[1]));
                r = "";
                break;
            case "click":
                // EventSystem.IsPointerOverGameObject then reports false, so the click lands on no
                // button.
                EventSystem.current.SetSelectedGameObject(null);
                Input.Click(Vector3.zero);
                r = "";
                break;
            case "wait":
                // Invariant culture reads "2.5" as two and a half seconds under any locale.
                Host.Run(float.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture));
                return "";
            case "send": r = Enviar(p[1], p[2], p.Skip(3).ToArray()); break;
            case "inspect":
                var visto = Componente(p[1]);
                return visto == null ? "no " + p[1] + " in the scene" : p[1] + " " + Pantalla.Campos(visto, 0);
            case "show": return "";
            default: return "unknown command; commands: " + Ayuda;
        }
        Esperar();
        return r;
    }

    // A button on screen: refused when hidden or disabled, as a screen would
    static string Clic(GameObject objeto)
    {
        if (objeto == null) return "refused: nothing there";
        if (!objeto.activeInHierarchy) return "refused: " + objeto.name + " is not on screen";
        var boton = objeto.GetComponent<Button>();
        if (!boton.interactable) return "refused: " + objeto.name + " is disabled";
        EventSystem.current.SetSelectedGameObject(objeto);
        Input.Click(objeto.transform.position);
        try { boton.onClick.Invoke(); }
        catch (Exception e) { Debug.LogException(e); }
        return "";
    }

    /// <summary>
    /// Other words must be digits: "7" gives Alpha7, and "up" throws FormatException.
    /// </summary>
    static KeyCode Tecla(string nombre) => nombre switch
    {
        "left" => KeyCode.LeftArrow,
        "right" => KeyCode.RightArrow,
        "escape" => KeyCode.Escape,
        _ => KeyCode.Alpha0 + int.Parse(nombre),
    };

    // What the Inspector's buttons and Unity's SendMessage do: call a method of a component in the scene
    static string Enviar(string componente, string metodo, string[] args)
    {
        var c = Componente(componente);
        if (c == null) return "no " + componente + " in the scene";
        var m = c.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public);
        var valores = m.GetParameters().Select((pa, i) => i < args.Length ? Convert.ChangeType(args[i], pa.ParameterType) : pa.DefaultValue).ToArray();
        try { m.Invoke(c, valores); }
        catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        return "";
    }

    /// <summary>
    /// Assembly.GetType needs the full type name, tried first among the game's types, then the
    /// book's; an unknown name gives null before any reflection call.
    /// </summary>
    static object Componente(string nombre)
    {
        var tipo = typeof(LevelManager).Assembly.GetType(nombre) ?? typeof(BookPro).Assembly.GetType(nombre);
        return tipo == null ? null : typeof(UnityEngine.Object).GetMethod("FindObjectOfType").MakeGenericMethod(tipo).Invoke(null, null);
    }

    /// <summary>
    /// False while LevelManager is missing, as during a scene load, so Esperar keeps running frames
    /// through it.
    /// </summary>
    bool Quieto()
    {
        var libro = BookManager.Instance;
        if (Nivel == null) return false;
        return !libro.autoFlip.isPageFlipping && !Nivel.inZoom && !Nivel.inFade
            && !Host.IsRunningCoroutines(Nivel.tapa) && !Host.IsRunningCoroutines(libro.comicMovementScript)
            && !Host.IsRunningCoroutines(Nivel.fadeInicial)
            && !Pantalla.Paginas().SelectMany(pg => pg.botonesIdea).Any(Host.IsRunningCoroutines);
    }

    // Time runs until the book is still (a minute at most)
    public void Esperar()
    {
        // The first frame runs before any check, so a command's queued input and new coroutines
        // start before stillness is judged; after 3000 frames it returns anyway.
        Host.Frame();
        for (int i = 0; i < 3000 && !Quieto(); i++) Host.Frame();
        Host.Frame();
    }
}
