/*
 * Appends the GameController score to this Text at start, and a click restarts the Game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameOverController : MonoBehaviour
{

    void Start()
    {
        GetComponent<Text>().text += ("\nScore: " + GameController.points);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonUp(0))
            SceneManager.LoadScene("Game");
    }

}
