// Does Unity's part: builds a scene's objects, wires their fields, runs frames and feeds clicks, drags and choices.
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
    static List<object> seen = new();

    public static void Main()
    {
        foreach (string job in new[] { "Menu", "Fading", "SceneChange", "Clock", "Dragging", "Lesson", "Quiz", "Quit" })
            Play(job);
    }

    public static string Play(string job)
    {
        Debug.Log(job);
        // Only seen is reset. Engine's behaviours and pending invokes, GUI.color and
        // SceneManager.loadedScene persist, so scripts built by earlier jobs still get frames in
        // later jobs.
        seen.Clear();
        // A name that matches no public method makes GetMethod return null, and the call throws.
        typeof(Example).GetMethod(job).Invoke(null, null);
        return string.Join(", ", seen);
    }

    /// <summary>
    /// CallerArgumentExpression fills what with the argument's source text, so the log reads like
    /// "panel.activeSelf: False".
    /// </summary>
    static void See(object value, [CallerArgumentExpression("value")] string what = null)
    {
        Debug.Log($"  {what}: {value}");
        seen.Add(value);
    }

    /// <summary>
    /// Joins with spaces the names of public fields holding an active GameObject; if there are
    /// none, the result is an empty string.
    /// </summary>
    static string Shown(object script) => string.Join(" ", script.GetType().GetFields()
        .Where(f => f.GetValue(script) is GameObject { activeSelf: true }).Select(f => f.Name));

    /// <summary>
    /// Each public field that is still null, strings excepted, gets a new instance of its type,
    /// which needs a parameterless constructor. Value-type fields never read as null, so they keep
    /// their defaults. GameObject fields start active only when shown is true.
    /// </summary>
    static T Build<T>(bool shown = false) where T : MonoBehaviour, new()
    {
        T script = new GameObject().AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
            if (field.GetValue(script) == null && field.FieldType != typeof(string))
            {
                object value = Activator.CreateInstance(field.FieldType);
                (value as GameObject)?.SetActive(shown);
                field.SetValue(script, value);
            }
        return script;
    }

    /// <summary>
    /// Its checker matches the checkerZone that Lesson gives the spring zone. The new parent is the
    /// slot that Dragging compares against.
    /// </summary>
    static Dragable Item()
    {
        Dragable item = new GameObject().AddComponent<Dragable>();
        item.gameObject.AddComponent<CanvasGroup>();
        item.transform.SetParent(new GameObject().transform);
        item.checker = "printemps";
        return item;
    }

    /// <summary>
    /// Calls the handlers in the order a drag released over zone reaches them, with pointerDrag
    /// carrying the item's GameObject.
    /// </summary>
    static void Drag(Dragable item, DropZone zone)
    {
        PointerEventData pointer = new() { pointerDrag = item.gameObject };
        item.OnBeginDrag(pointer);
        item.OnDrag(pointer);
        zone.OnDrop(pointer);
        item.OnEndDrag(pointer);
    }

    /// <summary>
    /// Runs seconds*8 frames of 0.125 s, rounding up: 2 gives 16 frames, 0.2 gives 2.
    /// </summary>
    static void Wait(float seconds)
    {
        for (int i = 0; i < seconds * 8; i++)
            Engine.Frame(0.125f);
    }

    public static void Menu()
    {
        GameManager menu = Build<GameManager>();
        GameObject panel = new();
        menu.DezActive(panel);
        See(panel.activeSelf);
        menu.Active(panel);
        See(panel.activeSelf);
    }

    public static void Fading()
    {
        Fade fade = Build<Fade>();
        // GUI.color is shared static state, so its alpha shows what the last frames' OnGUI calls
        // left in it.
        Wait(2f);
        See(GUI.color.a);
        fade.BeginFade(1);
        Wait(2f);
        See(GUI.color.a);
    }

    public static void SceneChange()
    {
        // Fade and GameManager share one GameObject, and Fade is built first so its fields are
        // filled.
        Build<Fade>().gameObject.AddComponent<GameManager>().LoadScene("Lecon");
        Wait(2f);
        See(SceneManager.loadedScene);
        See(GUI.color.a);
    }

    public static void Clock()
    {
        // With shown true, every GameObject field starts active, so Shown reports only what
        // Disablee leaves on.
        CeasulLunar clock = Build<CeasulLunar>(true);
        clock.Disablee(clock.o);
        See(Shown(clock));
    }

    public static void Dragging()
    {
        Dragable item = Item();
        Transform slot = item.transform.parent;
        PointerEventData pointer = new() { position = new(4f, 3f) };
        item.OnBeginDrag(pointer);
        item.OnDrag(pointer);
        See((item.transform.parent == slot, item.GetComponent<CanvasGroup>().blocksRaycasts, item.transform.position));
        item.OnEndDrag(pointer);
        See((item.transform.parent == slot, item.GetComponent<CanvasGroup>().blocksRaycasts));
    }

    public static void Lesson()
    {
        DropZone spring = Build<DropZone>(), winter = Build<DropZone>();
        // Both zones write to one Text, so spring.txt shows what the wrong drop on winter wrote.
        winter.txt = spring.txt;
        Dragable item = Item();
        // winter's checkerZone stays null because Build skips strings, so only spring matches the
        // item.
        spring.checkerZone = item.checker;
        // One frame lets both zones get Start before any drop.
        Wait(0.125f);
        Drag(item, winter);
        See((spring.txt.text, DropZone.score));
        Drag(item, spring);
        See((item.transform.parent == spring.transform, spring.audio.isPlaying));
        // Reading enabled here and one frame later pins the frame where the item gets disabled.
        Wait(0.375f);
        See(item.enabled);
        Wait(0.125f);
        See(item.enabled);
        for (int i = 1; i < 19; i++)
        {
            Wait(0.5f);
            Drag(Item(), spring);
        }
        See(Shown(spring));
        Wait(0.5f);
        See(Shown(spring));
        Wait(8.875f);
        See(SceneManager.loadedScene == "Menu");
        Wait(0.125f);
        See(SceneManager.loadedScene == "Menu");
        DropZone again = Build<DropZone>();
        Wait(0.125f);
        Drag(Item(), again);
        See(again.txt.text);
    }

    public static void Quiz()
    {
        Sarbatori quiz = Build<Sarbatori>();
        // Setting value fires no event, so the handler is called by hand. isPlaying is cleared
        // after each choice so the next tuple shows only its own sound.
        foreach ((Dropdown box, int option) in new[] { (quiz.noel, 2), (quiz.avril, 1), (quiz.avril, 2), (quiz.noel, 1) })
        {
            box.value = option;
            quiz.OnValueChane();
            See((Shown(quiz), box.interactable, quiz.audioC.isPlaying));
            quiz.audioC.isPlaying = false;
        }
    }

    public static void Quit()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Build<GameManager>().QuitGame();
        See(quit);
    }
}
