/*
 * Runs a three-slot game scored by how many slots stay non-negative. Each slot starts at 0 or 1. A
 * timer tick or a click pushes a slot to -2, then it falls to -1, and from -1 it rerolls unless
 * both other slots are negative, which ends the game. Update lets Timer step the slots when the
 * countdown runs out, then lets Mouse step them on a click. Each step is scored by Flags and
 * restarts the countdown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{
    [SerializeField]
    private Color imageColor;
    private string numDisplay;
    private int num1, num2, num3;
    /// <summary>
    /// Static so the score survives loading GameOver, where GameOverController reads it.
    /// </summary>
    public static int points;
    [SerializeField]
    private float timer;
    [SerializeField]
    private float timerReset;
    private int timerDecrease;

    void Start()
    {
        // Update writes these back to the Image and child Text every frame.
        imageColor = gameObject.GetComponent<Image>().color;                //Colors
        numDisplay = gameObject.GetComponentInChildren<Text>().text;        //Text
        // These override the Inspector values: the first tick comes after one second, later ones
        // every timerReset seconds.
        timer = 1;
        timerReset = 0.6f;
        // Rounding a value between 0 and 1 gives 0 or 1, so every slot starts non-negative.
        num1 = Mathf.RoundToInt(Random.Range(0f, 1f));
        num2 = Mathf.RoundToInt(Random.Range(0f, 1f));
        num3 = Mathf.RoundToInt(Random.Range(0f, 1f));
        points = 0;
    }

    /// <summary>
    /// All three slots negative loads GameOver. All non-negative adds 3, and exactly one
    /// non-negative subtracts 1. The final increment then gives net gains of 4, 1 and 0 for three,
    /// two and one non-negative slots, so (0, -2, 1) matches no branch and gains 1.
    /// </summary>
    void Flags()
    {
        if (num1 == -1 || num1 == -2)
        {
            if (num2 == -1 || num2 == -2)
            {
                if (num3 == -1 || num3 == -2)
                {
                    SceneManager.LoadScene("GameOver");
                }
            }
        }

        if (num1 == 0 || num1 == 1)
        {
            if (num2 == 0 || num2 == 1)
            {
                if (num3 == 0 || num3 == 1)
                {
                    points += 3;
                }
            }
        }

        if (num1 == 0 || num1 == 1)
        {
            if (num2 == -1 || num2 == -2)
            {
                if (num3 == -1 || num3 == -2)
                {
                    points -= 1;
                }
            }
        }

        if (num1 == -1 || num1 == -2)
        {
            if (num2 == 0 || num2 == 1)
            {
                if (num3 == -1 || num3 == -2)
                {
                    points -= 1;
                }
            }
        }

        if (num1 == -1 || num1 == -2)
        {
            if (num2 == -1 || num2 == -2)
            {
                if (num3 == 0 || num3 == 1)
                {
                    points -= 1;
                }
            }
        }
        // Still runs after GameOver was requested, since LoadScene returns and the method carries
        // on.
        points++;
    }

    void Timer()
    {
        if (timer > 0)
        {
            timer -= Time.deltaTime;
        }
        else
        {
            // On a tick, 1 becomes -2, 0 rerolls, -2 becomes -1, and -1 rerolls only if another
            // slot is non-negative.
            switch (num1)
            {
                case 1:
                    num1 = -2;
                    break;
                case 0:
                    num1 = Mathf.RoundToInt(Random.Range(0f, 1f));
                    break;
                case -1:
                    // && binds tighter than ||, so this holds when num2 or num3 is 0 or 1.
                    if (num2 != -1 && num2 != -2 || num3 != -1 && num3 != -2)
                        num1 = Mathf.RoundToInt(Random.Range(0f, 1f));
                    else
                        SceneManager.LoadScene("GameOver");
                    break;
                case -2:
                    num1 = -1;
                    break;
            }
            // This sees num1 as already updated, so switch order matters. From (-2, -1, -1), num1
            // becomes -1 and num2 then finds both others negative, ending the game.
            switch (num2)
            {
                case 1:
                    num2 = -2;
                    break;
                case 0:
                    num2 = Mathf.RoundToInt(Random.Range(0f, 1f));
                    break;
                case -1:
                    if (num1 != -1 && num1 != -2 || num3 != -1 && num3 != -2)
                        num2 = Mathf.RoundToInt(Random.Range(0f, 1f));
                    else
                        SceneManager.LoadScene("GameOver");
                    break;
                case -2:
                    num2 = -1;
                    break;
            }
            switch (num3)
            {
                case 1:
                    num3 = -2;
                    break;
                case 0:
                    num3 = Mathf.RoundToInt(Random.Range(0f, 1f));
                    break;
                case -1:
                    if (num2 != -1 && num2 != -2 || num1 != -1 && num1 != -2)
                        num3 = Mathf.RoundToInt(Random.Range(0f, 1f));
                    else
                        SceneManager.LoadScene("GameOver");
                    break;
                case -2:
                    num3 = -1;
                    break;
            }
            Flags();
            timer = timerReset;
        }
    }
    /// <summary>
    /// A left-button release flips the image between black and white and steps the slots with 0 and
    /// 1 swapped: 0 becomes -2 and 1 rerolls.
    /// </summary>
    void Mouse()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (imageColor == Color.black)
            {
                imageColor = Color.white;
                Debug.Log("white!");
            }
            else
            {
                imageColor = Color.black;
                Debug.Log("black!");
            }

            switch (num1)
            {
                case 1:
                    num1 = Mathf.RoundToInt(Random.Range(0f, 1f));
                    break;
                case 0:
                    num1 = -2;
                    break;
                case -1:
                    if (num2 != -1 && num2 != -2 || num3 != -1 && num3 != -2)
                        num1 = Mathf.RoundToInt(Random.Range(0f, 1f));
                    else
                        SceneManager.LoadScene("GameOver");
                    break;
                case -2:
                    num1 = -1;
                    break;
            }
            switch (num2)
            {
                case 1:
                    num2 = Mathf.RoundToInt(Random.Range(0f, 1f));
                    break;
                case 0:
                    num2 = -2;
                    break;
                case -1:
                    if (num1 != -1 && num1 != -2 || num3 != -1 && num3 != -2)
                        num2 = Mathf.RoundToInt(Random.Range(0f, 1f));
                    else
                        SceneManager.LoadScene("GameOver");
                    break;
                case -2:
                    num2 = -1;
                    break;
            }
            switch (num3)
            {
                case 1:
                    num3 = Mathf.RoundToInt(Random.Range(0f, 1f));
                    break;
                case 0:
                    num3 = -2;
                    break;
                case -1:
                    if (num2 != -1 && num2 != -2 || num1 != -1 && num1 != -2)
                        num3 = Mathf.RoundToInt(Random.Range(0f, 1f));
                    else
                        SceneManager.LoadScene("GameOver");
                    break;
                case -2:
                    num3 = -1;
                    break;
            }
            Flags();
            // A click restarts the countdown, so the next tick is a full timerReset away.
            timer = timerReset;
        }
    }
    /// <summary>
    /// A tick and a click in the same frame step and score the slots twice.
    /// </summary>
    void Update()
    {
        Timer();
        Mouse();
        // Shows the slots separated by spaces, e.g. "0 -2 1".
        numDisplay = num1.ToString() + ' ' + num2.ToString() + ' ' + num3.ToString();
        gameObject.GetComponentInChildren<Text>().text = numDisplay;        //Num Text
        gameObject.GetComponent<Image>().color = imageColor;                //Image Colors
    }
}
