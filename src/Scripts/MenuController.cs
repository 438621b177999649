/*
 * Starts the Game scene on a left mouse button release.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour
{

    void Update()
    {
        if (Input.GetMouseButtonUp(0))
            SceneManager.LoadScene("Game");
    }
}
