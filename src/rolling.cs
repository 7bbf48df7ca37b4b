using UnityEngine;

public class rolling : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        //manipulates objects rotation and adds frame delay to avoid framerate discrepancies
        transform.Rotate(new Vector3(15, 30, 45) * Time.deltaTime);
    }
}
