/*
 * Button handlers for a pause menu: Dung shows PauMeenu, Tipp hides it, and VeMain loads the scene
 * named in tenn.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauMulti : MonoBehaviour
{
    public string tenn;
    public GameObject PauMeenu;
    public void Dung()
    {
        PauMeenu.SetActive(true);
    }
    public void VeMain()
    {
        SceneManager.LoadScene(tenn);
    }
    public void Tipp()
    {
        PauMeenu.SetActive(false);
    }
    public void Audioo()
    {
        if (GetComponent<NetworkView>().isMine)
        {
            // Any nonzero volume, 0.5 for example, is muted to 0, and only the instance whose
            // NetworkView isMine toggles it.
            if (AudioListener.volume == 0)
            {
                AudioListener.volume = 1;

            }
            else
            {
                AudioListener.volume = 0;
            }
        }
    }
    public void Likke()
    {

    }
}
