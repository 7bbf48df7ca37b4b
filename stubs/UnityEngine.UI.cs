// Stands in for Unity's UI: Text prints each value it is set to on the screen.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text
    {
        set => Console.WriteLine(value);
    }
}
