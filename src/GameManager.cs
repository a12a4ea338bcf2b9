/*
 * Holds the game state, PLAYING unless changed; Awake makes the newest instance reachable
 * statically.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public enum GameState { PLAYING, GAMEOVER }

	public static GameManager instance;
	public GameState gameState = GameState.PLAYING;

	private void Awake() {
		GameManager.instance = this;
	}

	public GameState getGameState() {
		return this.gameState;
	}
}
