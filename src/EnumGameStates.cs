/// <summary>
/// Game states compared, cast to int, with Controller_StaticValues.currentGameState: the same values
/// as GAME_PLAY, GAME_PAUSE and GAME_FINISHED. gameRaceComplete is a state of its own that no other
/// shares.
/// </summary>
public enum EnumGameStates {
	gamePlay = 1,
	gamePause = 2,
	gameComplete = 4,
	gameRaceComplete = 5
}
