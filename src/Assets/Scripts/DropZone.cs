/*
 * Checks each dropped Dragable against checkerZone. A match moves the item into this zone, adds to
 * the static score, and freezes the item half a second later. A mismatch adds to the static error
 * count shown in txt. Reaching a score of 19 shows confetti, and the Menu scene loads nine seconds
 * after that.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DropZone : MonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler
{
    Dragable fitem;
    public static int score = 18;
    private static int greseli;
    public GameObject confeti;
    public Text txt;
    public string checkerZone;
    public AudioSource audio;


    public void OnPointerEnter(PointerEventData eventData)
    {

    }
    public void OnPointerExit(PointerEventData eventData)
    {

    }
    public void OnDrop(PointerEventData eventData)
    {
        
        Dragable d = eventData.pointerDrag.GetComponent<Dragable>();
        // Disa runs later through Invoke, so it reads the item from this field.
        fitem = d;
        if (d != null)
            if (d.checker == checkerZone)
            {
                // OnEndDrag reparents the item to this field, which places it inside the zone.
                d.originParent = transform;
                Invoke("Disa", 0.5f);
                score++;
                Debug.Log(score);
                audio.Play();         
            }
            else if (d.checker != checkerZone)
            {
                greseli++;
                txt.text = "Nombre d'erreurs:" + greseli.ToString();
                Debug.LogWarning("Greseala");
            }
    }

    public void Disa()
    {
       fitem.enabled = false;
       Debug.Log(score);
        // Every zone shares score, and Start resets it to 0, so the nineteenth correct drop in any
        // zone completes the lesson.
        if(score >= 19) 
        {
            LectieFinalizata();
        }
        
    }
    public void LectieFinalizata()
    {
        confeti.SetActive(true);
        Invoke("ReturnToMenu", 9f);
        Debug.Log("finalizare");
    }
    void Start()
    {
        txt.text = "Nombre d'erreurs:" + greseli.ToString();
        // Static counters persist across scene loads, so they are cleared here.
        score = 0;
        greseli = 0;
    }
    private void ReturnToMenu()
    {
        SceneManager.LoadScene("Menu");
    }
}
