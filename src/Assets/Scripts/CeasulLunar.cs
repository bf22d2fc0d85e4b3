/*
 * Shows one chosen object and hides the other twelve assigned GameObjects. Disablee turns off
 * every field and then activates the object it was given, so the most recent call decides what
 * stays visible.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CeasulLunar : MonoBehaviour
{
    public GameObject un;  //Unitate
    public GameObject d;   //Doi
    public GameObject t;   //Trei
    public GameObject p;   //Patru
    public GameObject c;   //Cinci
    public GameObject s;   //Sase
    public GameObject se;  //Sapte
    public GameObject o;   //Opt
    public GameObject n;   //Noua
    public GameObject dix; //Zece
    public GameObject unspe; //Unsprezece
    public GameObject doispe; //Doisprezece

    /// <summary>
    /// Hiding comes before showing, so passing one of the twelve fields leaves exactly that one
    /// active. Passing any other object shows it and leaves all twelve hidden.
    /// </summary>
    public void Disablee(GameObject obj)
    {
        un.SetActive(false);
        d.SetActive(false);
        t.SetActive(false);
        p.SetActive(false);
        c.SetActive(false);
        s.SetActive(false);
        se.SetActive(false);
        o.SetActive(false);
        n.SetActive(false);
        dix.SetActive(false);
        unspe.SetActive(false);
        doispe.SetActive(false);

        obj.SetActive(true);

    }
}
