using UnityEngine;

public class Quit : MonoBehaviour
{
    //player quit function implementing unity's Application.Quit
    public void DidQuit()
    {
        // Only closes a built player; it has no effect in the editor.
        Application.Quit();
    }
}
