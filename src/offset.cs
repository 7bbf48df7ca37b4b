using UnityEngine;

public class offset : MonoBehaviour
{
    public GameObject player;
    private Vector3 offsetval;

    private void Start()
    {
        //calculates offset from entered player object
        offsetval = transform.position - player.transform.position;

    }

    /// <summary>
    /// Runs after all Update calls, so the camera uses the ball's final position for this frame.
    /// </summary>
    private void LateUpdate()
    {
        //manipulates position to add objects position and the offset value
        transform.position = player.transform.position + offsetval;
    }
}
