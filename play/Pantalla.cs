/*
 * Renders the current game as plain text, read straight from the live objects: the spread's two
 * pages, their visible parts, the clock, bookmark, buttons, chest and open panels. Pages come from
 * the book's current paper index, and most parts are reported only while active in the hierarchy,
 * so the text follows what the game has switched on. Campos dumps any object's public fields and
 * properties, and Visibles picks out the K-th visible element of a kind across both pages.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

// The plain stand-in for the renderer: what the screen shows, as text.
public static class Pantalla
{
    static BookPro Libro => BookManager.Instance.book;

    // The spread: papers[currentPaper - 1].Back on the left, papers[currentPaper].Front on the right
    public static PageObject Izquierda => Libro.currentPaper > 0 ? Libro.papers[Libro.currentPaper - 1].Back.GetComponent<PageObject>() : null;
    /// <summary>
    /// With currentPaper 0 only the right page exists; once currentPaper equals the paper count, 3
    /// here, only the left one does.
    /// </summary>
    public static PageObject Derecha => Libro.currentPaper < Libro.papers.Length ? Libro.papers[Libro.currentPaper].Front.GetComponent<PageObject>() : null;
    /// <summary>
    /// Left comes before right; missing or inactive pages are dropped.
    /// </summary>
    public static IEnumerable<PageObject> Paginas() => new[] { Izquierda, Derecha }.Where(p => p != null && p.gameObject.activeInHierarchy);

    // The K-th shown element of a kind across the spread, left page first
    public static GameObject Visibles(System.Func<PageObject, IEnumerable<GameObject>> de, int k) =>
        Paginas().SelectMany(de).Where(g => g.activeInHierarchy).ElementAtOrDefault(k);

    /// <summary>
    /// Idea 0 means no idea and gives an empty word; other ids index the ideas database and are
    /// localized from their keyword.
    /// </summary>
    public static string Palabra(int idea) =>
        idea == 0 ? "" : LocalizationManager.instance.GetLocalizedValue(UIManager.Instance.panelDeIdeas.dB_Ideas.Ideas[idea].KeyWord);

    /// <summary>
    /// Cuts everything from the first fully transparent white color tag on, then strips all color
    /// tags; for example, Hola &lt;color=red&gt;mundo&lt;/color&gt;&lt;color=#FFFFFF00&gt;resto
    /// gives Hola mundo.
    /// </summary>
    static string Limpio(string texto)
    {
        int oculto = texto.IndexOf("<color=#FFFFFF00>");
        if (oculto >= 0) texto = texto.Substring(0, oculto);
        return Regex.Replace(texto, "</?color[^>]*>", "");
    }

    static string Nombre(Sprite s) => s == null ? "-" : s.name;

    /// <summary>
    /// Reads the level, the pages and the UI on each call with nothing cached, so calling it after
    /// each command shows the state at that moment.
    /// </summary>
    public static string Texto()
    {
        var nivel = LevelManager.Instance;
        var ui = UIManager.Instance;
        var sb = new StringBuilder();
        sb.AppendLine("=== " + (nivel.currentLevel.name ?? "") + (nivel.isDead ? "  (dead: shuffling)" : ""));
        if (Paginas().Count() == 0) sb.AppendLine("(no page)");
        foreach (var p in Paginas())
        {
            // The border is the page's child named Borde, added when the scene was built.
            sb.AppendLine((p == Izquierda ? "[left] " : "[right] ") + p.name + "  image " + Nombre(p.imagen.sprite)
                + "  border " + Nombre(Borde(p).sprite));
            foreach (var c in p.textBoxes.Where(c => c.gameObject.activeInHierarchy))
                sb.AppendLine("  text: " + Limpio(c.texto.text));
            var viñetas = p.viñetas.Where(v => v.gameObject.activeInHierarchy).Select(v => Nombre(v.sprite)).ToList();
            if (viñetas.Count > 0) sb.AppendLine("  panels: " + string.Join(", ", viñetas));
            for (int i = 0; i < p.botonesIdea.Length; i++)
                if (p.botonesIdea[i].gameObject.activeInHierarchy)
                    sb.AppendLine("  slot " + i + ": " + (p.botonesIdea[i].currentIdea == 0 ? "(empty)" : p.botonesIdea[i].currentIdea + " " + p.botonesIdea[i].texto.text));
            foreach (var s in p.switchImages.Where(s => s.gameObject.activeInHierarchy))
                sb.AppendLine("  switch: " + Nombre(p.viñetas[s.id].sprite) + (s.GetState() ? " (touched)" : ""));
            foreach (var z in p.zoomButton.Where(z => z.gameObject.activeInHierarchy))
                sb.AppendLine("  zoom panel: " + string.Join(", ", z.defondo.Select(d => d.sprite).Concat(z.frames).Where(s => s != null).Select(Nombre).Distinct()));
            foreach (var z in p.timeButton.Where(z => z.gameObject.activeInHierarchy))
                sb.AppendLine("  time panel: " + Nombre(z.viñetaVieja.sprite) + " -> " + Nombre(z.viñetaNueva.sprite));
            foreach (var d in p.debugTexts.Where(d => d.text.Length > 0))
                sb.AppendLine("  debug: " + d.text);
            if (p.introPanel.gameObject.activeInHierarchy)
                sb.AppendLine("  intro: " + p.introPanel.texto.GetComponent<Text>().text);
            // Card images and scratches are reparented under whichever page shows them, so each is
            // listed under its current parent page.
            foreach (var extra in Extras().Where(e => e.transform.parent == p.transform && e.gameObject.activeInHierarchy))
                sb.AppendLine("  " + extra.name.ToLower() + ": " + Nombre(extra.sprite));
        }
        if (nivel.reloj.original.gameObject.activeInHierarchy) sb.AppendLine("clock: hour " + nivel.reloj.hora);
        var marca = BookMarkSystem.Instance.bmarkAnim.GetCurrentAnimatorStateInfo(0);
        // Only the Enable and Open states of layer 0 are reported; any other bookmark state prints
        // nothing.
        var estado = new[] { "Enable", "Open" }.FirstOrDefault(marca.IsName);
        if (estado != null) sb.AppendLine("bookmark: " + estado + " on " + BookMarkSystem.Instance.bmarkObj.transform.parent.parent.name);
        var botones = new[] { ("next", ui.nextPage), ("prev", ui.prevPage), ("dead", ui.deadBtn.gameObject) }
            .Where(b => b.Item2.activeInHierarchy).Select(b => b.Item1);
        sb.AppendLine("buttons: " + string.Join(" ", botones) + "   chest: [" + string.Join(", ", ui.chest.ideas.Select(i => i + " " + Palabra(i))) + "]");
        if (ui.panelDeIdeas.gameObject.activeSelf)
            sb.AppendLine("ideas panel: " + string.Join(", ", ui.panelDeIdeas.opciones.Where(o => o.gameObject.activeSelf).Select(o => o.GetComponent<Text>().text)));
        if (ui.messagePanel.activeSelf) sb.AppendLine("message: " + ui.messageText.text);
        if (ui.exitPanel.activeSelf) sb.AppendLine("exit panel open");
        if (nivel.cred.gameObject.activeSelf) sb.AppendLine("credits: " + nivel.cred.GetComponent<Text>().text);
        return sb.ToString();
    }

    // A component's public fields, as the Inspector shows them
    public static string Campos(object o, int nivel)
    {
        // Null, strings, primitives and enums print directly; lists print their items one level
        // deeper.
        if (o == null) return "null";
        if (o is string || o.GetType().IsPrimitive || o.GetType().IsEnum) return o.ToString();
        if (o is System.Collections.IList lista)
            return "[" + string.Join(", ", lista.Cast<object>().Select(e => Campos(e, nivel + 1))) + "]";
        // Opens objects into their fields at the top level, for ScriptableObjects, for Behaviours
        // that are not MonoBehaviours and for plain objects; other Unity objects print only their
        // name, and past level 6 nothing is opened.
        bool abrir = nivel == 0 || o is ScriptableObject || (o is Behaviour && !(o is MonoBehaviour)) || !(o is UnityEngine.Object);
        if (!abrir || nivel > 6) return o is UnityEngine.Object u ? u.name : o.ToString();
        var t = o.GetType();
        // Public fields first, then public instance properties declared on the type itself,
        // skipping indexers.
        var campos = t.GetFields().Select(f => f.Name + ": " + Campos(f.GetValue(o), nivel + 1))
            .Concat(t.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly)
                .Where(pr => pr.GetIndexParameters().Length == 0).Select(pr => pr.Name + ": " + Campos(pr.GetValue(o), nivel + 1)));
        return "{" + string.Join(", ", campos) + "}";
    }

    /// <summary>
    /// Returns the first direct child named Borde, or null.
    /// </summary>
    static Image Borde(PageObject p)
    {
        for (int i = 0; i < p.transform.childCount; i++)
            if (p.transform.GetChild(i).name == "Borde") return p.transform.GetChild(i).GetComponent<Image>();
        return null;
    }

    /// <summary>
    /// The card duel images and the forest scratch, whose parents change as they are shown.
    /// </summary>
    static IEnumerable<Image> Extras()
    {
        var n = LevelManager.Instance;
        return new[] { n.cartero.reflejo, n.cartero.cartaKai, n.cartero.cartaRival, n.bosque.rasguño }.Concat(n.cartero.llamas);
    }
}
