/*
 * Draws a start menu in OnGUI with a title label and four stacked buttons: load character
 * generation, load deck selection, Options, which only plays a sound, and quit. ExecuteInEditMode
 * makes OnGUI run in the editor too, so the layout can be tuned there through the public fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[ExecuteInEditMode]
public class StartMenuUI : MonoBehaviour 
{
	public Color primaryColor;
	public Color secondaryColor;
	/// <summary>
	/// Never reset, so colors and font scales are pushed into ColoredGUISkin once per component
	/// instance.
	/// </summary>
	private bool hasUpdatedGui;

	public AudioClip buttonSound;

	// Button Parameters
	public float buttonWidthScale = 0.1f;
	public float buttonHeightScale = 0.1f;
	public float buttonPositionX = 0.05f;
	public float buttonPositionY = 0.05f;
	public int spaceBetweenButtons = 5;
	public int buttonFontScale = 20;

	// Title Parameters
	public float titleOffset = 0.05f;
	public string titleValue = "TITLE";
	public int titleFontScale = 20;

	void OnGUI()
	{

		if(!this.hasUpdatedGui){
			ColoredGUISkin.Instance.UpdateGuiColors(this.primaryColor,this.secondaryColor,this.buttonFontScale,this.titleFontScale,10);
			this.hasUpdatedGui = true;
		}

		GUI.skin = ColoredGUISkin.Skin;

		if (GUI.Button(new Rect(Screen.width*buttonPositionX,Screen.height*buttonPositionY,Screen.width*buttonWidthScale,Screen.height*buttonHeightScale), "Play Game")) {
			Debug.Log("Play Game button has been pushed.");
			GetComponent<AudioSource>().PlayOneShot(buttonSound);
			SceneManager.LoadScene ("CharacterGeneration");
				
		}
		
		// Button i sits at buttonPositionY times the height plus i times one button height plus
		// spaceBetweenButtons pixels. At a height of 1000 with the defaults, the buttons start at
		// 50, 155, 260 and 365.
		if (GUI.Button(new Rect(Screen.width*buttonPositionX,Screen.height*buttonPositionY+Screen.height*buttonHeightScale + spaceBetweenButtons,Screen.width*buttonWidthScale,Screen.height*buttonHeightScale), "Deck Builder")) {
			Debug.Log("Deck Builder button has been pushed.");
			GetComponent<AudioSource>().PlayOneShot(buttonSound);
			SceneManager.LoadScene ("Deck Select Menu");
				
		}
		
		if (GUI.Button(new Rect(Screen.width*buttonPositionX,Screen.height*buttonPositionY + Screen.height*2*buttonHeightScale + 2*spaceBetweenButtons,Screen.width*buttonWidthScale,Screen.height*buttonHeightScale), "Options")) {
			Debug.Log("Options button has been pushed.");
			GetComponent<AudioSource>().PlayOneShot(buttonSound);
		}

		if (GUI.Button(new Rect(Screen.width*buttonPositionX,Screen.height*buttonPositionY + Screen.height*3*buttonHeightScale + 3*spaceBetweenButtons,Screen.width*buttonWidthScale,Screen.height*buttonHeightScale), "Quit Game")) {
			Debug.Log("Quit Game button has been pushed.");
			GetComponent<AudioSource>().PlayOneShot(buttonSound);
			// Application.Quit has no effect in the editor.
			Application.Quit();
				
		}

		// Spans the full screen width from titleOffset down, using the skin's label style.
		GUI.Label (new Rect (0, Screen.height*titleOffset, Screen.width, Screen.height), titleValue);
	}
}
