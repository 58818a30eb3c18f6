/*
 * Menu button handlers that load the Game scene or open external web pages.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{

    public void StartGame()
    {
        Application.LoadLevel("Game");
    }

    public void MoreGames()
    {
        Application.OpenURL("http://moregames.example");
    }

    public void ADS()
    {
        Application.OpenURL("http://www.admobapp.com");
    }
}
