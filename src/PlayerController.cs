using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour
{
    private Rigidbody rb;
    public float speed;

    private int score;
    private int gameover;
    private int obstcount;

    public Text scoreText;
    public Text WinText;

    public AudioSource points;
    public AudioSource audioData;

    private void Start()
    {
        rb = GetComponent<Rigidbody>();

        score = 0;
        WinText.text = "";

        SetCountText();

        gameover = 0;

        // Counts down once per pick-up collected; the win check fires when it reaches zero.
        obstcount = 8;

        points = GetComponent<AudioSource>();
        audioData = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Force goes into the Rigidbody here because FixedUpdate runs in step with physics.
    /// </summary>
    private void FixedUpdate()
    {

        //if gameover variable is not 1
        if (gameover != 1)
        {
            //controls the player character using horizontal and vertical axis (WASD or arrow keys)
            float moveHorizontal = Input.GetAxis("Horizontal");
            float moveVertical = Input.GetAxis("Vertical");

            // Y stays zero, so input only pushes the ball across the floor plane.
            Vector3 movement = new Vector3(moveHorizontal, 0.0f, moveVertical);
            rb.AddForce(movement * speed);
        }
    }

    /// <summary>
    /// Clicks are read in Update because GetMouseButtonDown is true only during the frame of the
    /// press.
    /// </summary>
    private void Update()
    {
        // used to restart the game if gameover variable is 1 using SceneManager
        if (gameover == 1)
        {
            if (Input.GetMouseButtonDown(0))
              SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }

    }

    private void OnTriggerEnter(Collider other)
    {

        //tag to deactivate object, updates score variable text

        //triggers if tag name matches set string
         if (other.gameObject.CompareTag("Pick-up"))
         {
            //if gameover variable is not 1
            if (gameover != 1)
            {
                //deactivates the pick-up, plays point sound and updates counters
                other.gameObject.SetActive(false);
                points.Play();
                score = score + 1;
                obstcount = obstcount - 1; 
            }

            //if win condition is met
            if (obstcount == 0 && gameover == 0)
            {
                WinText.text = "YOU WIN! Tap to Restart!";
                score = 0;
                // Setting gameover to 1 stops movement input and lets a click restart the level.
                gameover = 1;
                rb.velocity = Vector3.zero;
            }
            SetCountText();

         }

        //touching a wall costs a point, game over if score drops below zero
        if (other.gameObject.CompareTag("Wall") && gameover != 1)
        {
            // At a score of 0, one wall touch gives -1 and ends the game.
            score = score - 1;
            if (score < 0)
            {
                WinText.text = "GAME OVER! Tap to Restart!";
                score = 0;
                gameover = 1;
                rb.velocity = Vector3.zero;
            }
            SetCountText();
        }

    }

    //sets the onscreen text and logic for win condition
    private void SetCountText()
    {
        scoreText.text = "Score: " + score.ToString();
        // Reaching 8 points also ends the game and allows a restart.
        if (score >= 8)
        {
            WinText.text = "YOU WIN!!! Tap to Restart!";
            score = 0;
            gameover = 1;
        }
    }
}
