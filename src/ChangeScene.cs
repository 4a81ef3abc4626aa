/*
 * Loads scenes by build index from UI callbacks: each Mz handler sends id 0 to one index and any
 * other id to a second, and ClickExit quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeScene : MonoBehaviour
{
    public void MzLoadScene(int id)
    {
        if (id == 0) {
            SceneManager.LoadScene(0);
        } else {
            SceneManager.LoadScene(2);
        }
    }
    public void Mz1LoadScene(int id)
    {
        if (id == 0) {
            SceneManager.LoadScene(0);
        } else {
            SceneManager.LoadScene(1);
        }
    }
    public void Mz2LoadScene(int id){
        if (id == 0) {
            SceneManager.LoadScene(2);
        } else {
            SceneManager.LoadScene(3);
        }
    }
    public void ClickExit() {
        // This only closes a built player; inside the Unity editor it has no effect.
        Application.Quit();
    }
}
