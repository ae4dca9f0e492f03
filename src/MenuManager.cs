using UnityEngine;

/// <summary>
/// keeps the menu the game is in, read by the header's home button
/// </summary>
public class MenuManager : MonoBehaviour
{
    public enum MenuState { MAIN_MENU, PLAYER_POSTCUSTOM_MENU, SUDDEN_DEATH_MENU }

    public static MenuState state = MenuState.MAIN_MENU;
}
