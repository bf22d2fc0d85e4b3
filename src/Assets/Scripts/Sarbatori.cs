/*
 * Grades two dropdowns on each OnValueChane call. Choosing 2 in avril or 1 in noel plays audioC,
 * swaps the B image for the C image and locks that dropdown. Any other nonzero choice shows the B
 * image. When both answers are correct, fin is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sarbatori : MonoBehaviour
{
    public Dropdown avril;
    public Dropdown noel;
    public GameObject img1C;
    public GameObject img2C;
    public GameObject img1B;
    public GameObject img2B;
    public AudioSource audioC;

    /// <summary>
    /// Every call rechecks both dropdowns, so these flags stop an already-answered one from adding
    /// to scor1 again.
    /// </summary>
    private bool avrilOpen = true;
    private bool noelOpen = true;
    private int scor1;
    public GameObject fin;

    public void OnValueChane()
    {
        if(avril.value == 2 && avrilOpen == true) 
        {
            audioC.Play();
            scor1++;
            img1B.SetActive(false);
            img1C.SetActive(true);
            avrilOpen = false;
            avril.interactable = false;
        }
        else if(avril.value != 0 && avril.value != 2)
        {
            img1B.SetActive(true);
        }
        if(noel.value == 1 && noelOpen ==true)
        {
            audioC.Play();
            scor1++;
            img2B.SetActive(false);
            img2C.SetActive(true);
            noelOpen = false;
            noel.interactable = false;
        }
        else if(noel.value != 0 && noel.value != 1)
        {
            img2B.SetActive(true);
        }

        // Because of the flags, scor1 reaches 2 only after each dropdown has scored once.
        if(scor1 >= 2)
        {
            fin.SetActive(true);
        }
    }
}
