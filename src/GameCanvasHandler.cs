/*
 * Writes a message into infoText and switches infoBox on; Awake makes this the static instance,
 * replacing any earlier one.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameCanvasHandler : MonoBehaviour
{
	public static GameCanvasHandler instance;
	public GameObject infoBox;
	public Text infoText;

	private void Awake() {
		GameCanvasHandler.instance = this;
	}

	public void showInfoBox(string s) {
		this.infoText.text = s;
		this.infoBox.SetActive(true);
	}
}
