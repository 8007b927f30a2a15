/// <summary>
/// Which screen the menu and game UI are in; set as the pop-ups finish their tweens.
/// </summary>
public enum e_MenuState {
	None,
	CarSelect,
	LevelWin,
	Pause,
	Gameplay
}
