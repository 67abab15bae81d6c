using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Defeat screen drawn with IMGUI. Its two buttons reload either the character generation scene or
/// the start menu by scene name, so those scene names must match the build settings.
/// </summary>
public class GameOver : MonoBehaviour {

	private bool hasUpdatedGui=false;
	public AudioClip buttonSound;//Click sound
	public Color primaryColor; // Color of Buttons on main menu
	public Color secondaryColor; // Color of Title on main menu
	
	// GUI Variables
	public int titleFontScale = 20; // Size of title text
	public int buttonFontScale = 20; // Size of buttons text
	public float titleOffset = .05f; // How close title is to top a lower value
	// means it is higher on the screen
	public float buttonWidthScale = .15f; // How big the button is
	public float buttonHeightScale = .08f; // How big the button is
	public float buttonPositionXScale = .33f; // How close to the left side the button is
	public float buttonPositionYScale = .79f; // How close to the bottom the button is
	public string titleValue = "Looks like you \n got dead... \n\n Sorry to Hear about that.";
	
	void OnGUI() {	
		
		// The shared skin colours and font sizes are applied once per instance, because OnGUI runs
		// several times per frame.
		if(!hasUpdatedGui){
			ColoredGUISkin.Instance.UpdateGuiColors(primaryColor, secondaryColor, 
			                   buttonFontScale, titleFontScale, 10);
			hasUpdatedGui=true;
		}
		GUI.skin = ColoredGUISkin.Skin;
		// Useful object for center text alignment
		GUIStyle centered = GUI.skin.GetStyle("Label");
		// This changes the shared Label style, so later labels drawn with the same skin are also
		// centred.
		centered.alignment = TextAnchor.MiddleCenter;
		
		// Label/Title
		GUI.Label(new Rect (0, Screen.height * titleOffset, Screen.width, Screen.height), titleValue, centered); // Title text
		
		// Default Buttons
		
		// Dimensions of buttons
		float buttonWidth = (Screen.width * buttonWidthScale);
		float buttonHeight = (Screen.height * buttonHeightScale);
		
		// Coordinates of buttons
		float buttonCoordX = (Screen.width*buttonPositionXScale);
		// At .79 of the screen height with buttons .08 tall, the second button ends at .95 plus
		// 5 pixels, as low as the Game End button.
		float buttonCoordY = (Screen.height*buttonPositionYScale);
		
		// Try Again Button
		if(GUI.Button(new Rect(buttonCoordX, buttonCoordY, buttonWidth, buttonHeight), "Try Again")){
			Debug.Log("Back button has been pushed.");
			// Needs an AudioSource on this object. The scene loads immediately afterwards, so the
			// click may be cut off unless that source survives the load.
			GetComponent<AudioSource>().PlayOneShot(buttonSound);
			SceneManager.LoadScene("CharacterGeneration");
		}
		
		// Main Menu Button
		if(GUI.Button(new Rect(buttonCoordX, buttonCoordY+buttonHeight+5, buttonWidth, buttonHeight), "Main Menu")){
			Debug.Log("Back button has been pushed.");
			GetComponent<AudioSource>().PlayOneShot(buttonSound);
			SceneManager.LoadScene("Start Menu");
		}
		
	}
}
