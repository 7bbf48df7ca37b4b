using UnityEngine;

public class PointAudio : MonoBehaviour
{
    public AudioSource points;

    public AudioClip myclip;
    // Start is called before the first frame update
    void Start()
    {
        points = GetComponent<AudioSource>();
        // Sets the clip so that Play uses myclip.
        points.clip = myclip;
    }

    private void OnTriggerEnter(Collider other)
    {
        points.Play();
    }
}
