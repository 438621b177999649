/*
 * Drives the game through Player.Frame without the console loop: a test asks for a scene with
 * LoadScene, and the next Frame loads it and runs Start and Update, so results are read only after
 * that frame. Numbers parses the space-separated integers in the scene's Text.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: these tests stay in one class, so that xunit runs them one at a time.
public class GameTests
{
    static int[] Numbers()
    {
        return Player.root.GetComponentInChildren<Text>().text.Split(' ').Select(int.Parse).ToArray();
    }

    [Fact]
    public void MenuClickLoadsGame()
    {
        SceneManager.LoadScene("Menu");
        Player.Frame(false);
        Player.Frame(false);
        Assert.NotNull(Player.root.GetComponent<MenuController>());
        Player.Frame(true);
        Player.Frame(false);
        Assert.NotNull(Player.root.GetComponent<GameController>());
    }

    [Fact]
    public void GameShowsNumbersThatTheTimerSteps()
    {
        // Fixed at a sixtieth of a second, so frame counts stand for time: 55 frames stay under a
        // second and 65 go past it.
        Time.deltaTime = 1f / 60;
        int[] before;
        // Reloads until the first frame shows both a 0 and a 1, the case the later checks need.
        do
        {
            SceneManager.LoadScene("Game");
            Player.Frame(false);
            before = Numbers();
        }
        while (!before.Contains(0) || !before.Contains(1));
        Assert.True(Player.root.GetComponent<Image>().color == Color.white);
        for (int frame = 2; frame <= 55; frame++)
            Player.Frame(false);
        Assert.Equal(before, Numbers());
        for (int frame = 56; frame <= 65; frame++)
            Player.Frame(false);
        int[] after = Numbers();
        for (int i = 0; i < 3; i++)
            Assert.Contains(after[i], before[i] == 1 ? new[] { -2 } : new[] { 0, 1 });
    }

    [Fact]
    public void ClicksSwitchColourStepNumbersScoreAndEndTheGame()
    {
        SceneManager.LoadScene("Game");
        for (int click = 0; click < 200; click++)
        {
            if (SceneManager.sceneToLoad != null)
            {
                SceneManager.LoadScene("Game");
                Player.Frame(false);
            }
            int[] before = Numbers();
            Color colour = Player.root.GetComponent<Image>().color;
            int points = GameController.points;
            Player.Frame(true);
            int[] after = Numbers();
            int nonNegative = after.Count(n => n >= 0);
            Assert.True(Player.root.GetComponent<Image>().color == (colour == Color.black ? Color.white : Color.black));
            for (int i = 0; i < 3; i++)
            {
                // Expected step for each number: 0 goes to -2, -2 to -1, -1 stays -1 once none is
                // non-negative, and any other goes to 0 or 1.
                int[] steps = before[i] == 0 ? new[] { -2 } : before[i] == -2 ? new[] { -1 } : before[i] == -1 && nonNegative == 0 ? new[] { -1 } : new[] { 0, 1 };
                Assert.Contains(after[i], steps);
            }
            // Points gained by how many numbers are non-negative after the click: none gives 1,
            // one 0, two 1, three 4; after 1 -2 0 the score rises by 1.
            Assert.Equal(points + new[] { 1, 0, 1, 4 }[nonNegative], GameController.points);
            Assert.Equal(nonNegative == 0, SceneManager.sceneToLoad == "GameOver");
        }
    }

    [Fact]
    public void GameOverShowsScoreAndClickStartsNewGame()
    {
        GameController.points = 7;
        SceneManager.LoadScene("GameOver");
        Player.Frame(false);
        Assert.Equal("\nScore: 7", Player.root.GetComponent<Text>().text);
        Player.Frame(true);
        Player.Frame(false);
        Assert.NotNull(Player.root.GetComponent<GameController>());
        Assert.Equal(0, GameController.points);
    }
}
