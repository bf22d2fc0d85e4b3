using UnityEngine;
using UnityEngine.SceneManagement;


public class GameManager : MonoBehaviour
{
    public void Active(GameObject obj) //Activate objects when you press button
    {
        obj.SetActive(true);
    }
    public void DezActive(GameObject obj) //Disactivate objects when you press button
    {
        obj.SetActive(false);
    }
    public void LoadScene(string sc) //Load scene using button
    {
        // This needs a Fade on this same object, or it throws. The scene load starts right after.
        GetComponent<Fade>().BeginFade(1);
        SceneManager.LoadScene(sc);
    }
    public void QuitGame() //Quit the game using button
    {
        Application.Quit();
    }
}
