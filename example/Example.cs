// The start: lays out the level that a scene would hold and plays it from typed commands.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example
{
    /// <summary>
    /// Build sets these on each scene load. Play's status line and the tests read them. pickUp
    /// holds the last pick-up created.
    /// </summary>
    public static GameObject ball, camera, pickUp;

    public static void Main() => Play(Console.In);

    /// <summary>
    /// SceneManager.LoadScene calls this after emptying the object list. The index is ignored, so
    /// every load, restart included, lays out the same level.
    /// </summary>
    static void Build(int sceneBuildIndex)
    {
        ball = new GameObject("Player", Vector3.zero);
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();
        ball.AddComponent<AudioSource>();
        ball.AddComponent<PointAudio>().myclip = new AudioClip { name = "point" };
        PlayerController player = ball.AddComponent<PlayerController>();
        player.speed = 10;
        player.scoreText = ball.AddComponent<Text>();
        player.WinText = ball.AddComponent<Text>();
        ball.AddComponent<Quit>();
        camera = new GameObject("MainCamera", new Vector3(0, 10, -10));
        camera.AddComponent<offset>().player = ball;
        // Made last, the pick-up at x = 2 is the first on the way.
        for (int i = 8; i > 0; i--)
        {
            pickUp = new GameObject("Pick-up", new Vector3(2 * i, 0, 0));
            pickUp.AddComponent<Collider>();
            pickUp.AddComponent<rolling>();
        }
        // The wall is centred at x = -55 and is 100 wide, so it spans x from -105 to -5. The
        // ball's unit box overlaps it once the ball's x drops below -4.5.
        new GameObject("Wall", new Vector3(-55, 0, 0)).AddComponent<Collider>().size = new Vector3(100, 1, 1);
    }

    public static void Play(TextReader input)
    {
        // The flag is static, so a quit left over from an earlier Play would end this one at once.
        Application.quitting = false;
        SceneManager.builder = Build;
        SceneManager.LoadScene(0);
        string line;
        while (!Application.quitting && (line = input.ReadLine()) != null)
        {
            string key = line.Split(' ')[0];
            // Only the first word counts: "d 30" gives horizontal 1 and vertical 0. Any other word
            // sets both axes to zero.
            Input.horizontal = key == "d" ? 1 : key == "a" ? -1 : 0;
            Input.vertical = key == "w" ? 1 : key == "s" ? -1 : 0;
            Input.mouseDown = key == "click";
            if (key == "quit")
            {
                ball.GetComponent<Quit>().DidQuit();
            }
            // A lone w, a, s or d followed by a number runs that many frames, so "w 50" runs 50.
            // Every other line runs one frame.
            for (int frame = key.Length == 1 && "wasd".Contains(key) && line.Length > 2 ? int.Parse(line[2..]) : 1; frame > 0 && !Application.quitting; frame--)
            {
                Engine.Frame();
                // A click lasts only for the first frame of its line.
                Input.mouseDown = false;
            }
            Console.WriteLine($"ball {ball.transform.position} camera {camera.transform.position} pick-up {pickUp.transform.eulerAngles}");
        }
    }
}
