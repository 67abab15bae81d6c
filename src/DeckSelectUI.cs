/*
 * Shows the deck menu: eight windows in a four-by-two grid, one for each deck slot from 1 to 8,
 * plus Back to the start menu and a Binder button. Each window's body is drawn by DoWindow, which
 * stores its window ID in DeckSelected.deckToEdit and loads the Deck Edit scene for that slot.
 * Binder stores 0 instead and opens the same scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[ExecuteInEditMode]
public class DeckSelectUI : MonoBehaviour {

    public Color primaryColor;
    public Color secondaryColor;
    private bool hasUpdatedGui = false;
    public AudioClip buttonSound;
    public Vector2 scrollPosition = Vector2.zero;
    public int buttonFontScale = 20;
    public int windowFontScale = 20;
    public float titleOffset = 0.05f;
    public string titleValue = "TITLE";
    public int titleFontScale = 20;



void OnGUI() {
        if (!hasUpdatedGui)
        {
            ColoredGUISkin.Instance.UpdateGuiColors(primaryColor, secondaryColor, buttonFontScale, titleFontScale, windowFontScale);
            hasUpdatedGui = true;
        }
        GUI.skin = ColoredGUISkin.Skin;
		float buttonw = Screen.width*0.15f;
		float buttonh = Screen.height*0.08f;
	float buttonX = Screen.width/30;
	float buttonY = Screen.height*0.87f;
	if (GUI.Button (new Rect(buttonX, buttonY, buttonw, buttonh), "Back")){
		Debug.Log ("Back button has been pushed.");
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
        SceneManager.LoadScene ("Start Menu");
  			}
	// Mirrors Back on the right side: the same margin taken from the screen width, minus the
	// button width.
	if (GUI.Button (new Rect(Screen.width-buttonX-buttonw, buttonY, buttonw, buttonh), "Binder")){
		Debug.Log ("Binder button has been pushed.");
		GetComponent<AudioSource>().PlayOneShot(buttonSound);
		DeckSelected.deckToEdit = 0;
        SceneManager.LoadScene ("Deck Edit");
  			}	
		
		// Each window is 90% of a quarter of the width and 90% of half of three quarters of the
		// height. At 1920 by 1080, that gives 432 by 364.5.
		float windowW = ((Screen.width/4))*0.9f;
		float windowH = ((Screen.height*0.75f)/2)*0.9f;
		float windowX = Screen.width/20;
		float windowY = Screen.height*0.15f;
		// With a zero X offset the four columns touch, while the rows are kept 5 pixels apart by
		// windowOffsetY.
		float windowOffsetX = Screen.width*0f;		
		float windowOffsetY = 5;
        // The ID given here is the deck slot number that DoWindow receives, and it also keys the
        // window's GUI state, so the eight IDs must stay distinct.
        GUI.Window(1,new Rect(windowX, windowY, windowW, windowH),DoWindow,"Warrior",ColoredGUISkin.Skin.customStyles[4]);
		GUI.Window(2,new Rect(windowX+windowW+windowOffsetX, windowY, windowW, windowH),DoWindow,"Mage",ColoredGUISkin.Skin.customStyles[4]);
		GUI.Window(3,new Rect(windowX+windowW*2+windowOffsetX*2, windowY, windowW, windowH),DoWindow,"Rogue",ColoredGUISkin.Skin.customStyles[4]);
		GUI.Window(4,new Rect(windowX+windowW*3+windowOffsetX*3, windowY, windowW, windowH),DoWindow,"Deck Four",ColoredGUISkin.Skin.customStyles[4]);
		GUI.Window(5,new Rect(windowX, windowY+windowH+windowOffsetY, windowW, windowH),DoWindow,"Deck Five",ColoredGUISkin.Skin.customStyles[4]);
		GUI.Window(6,new Rect(windowX+windowW+windowOffsetX, windowY+windowH+windowOffsetY, windowW, windowH),DoWindow,"Deck Six",ColoredGUISkin.Skin.customStyles[4]);
		GUI.Window(7,new Rect(windowX+windowW*2+windowOffsetX*2, windowY+windowH+windowOffsetY, windowW, windowH),DoWindow,"Deck Seven",ColoredGUISkin.Skin.customStyles[4]);
		GUI.Window(8,new Rect(windowX+windowW*3+windowOffsetX*3, windowY+windowH+windowOffsetY, windowW, windowH),DoWindow,"Deck Eight",ColoredGUISkin.Skin.customStyles[4]);
        GUI.Label(new Rect(0, Screen.height * titleOffset, Screen.width, Screen.height), titleValue);

    }

	void DoWindow (int windowID){
		// Recomputes the size used in OnGUI, because the callback receives only the ID.
		float windowW = ((Screen.width/4))*0.9f;
		float windowH = ((Screen.height*0.75f)/2)*0.9f;
        // Positions inside a window callback are relative to that window, so this 8-pixel bar sits
        // in the same place in every window.
        GUI.DrawTexture(new Rect(windowW * 0.25f, windowH * 0.2f, windowW * 0.5f, 8), ColoredGUISkin.Skin.customStyles[1].normal.background);
        GUILayout.Space(windowH*0.2f+2f);
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		// IDs 1 to 3 get View, and higher IDs get Edit and Rename. View and Edit both set the slot
		// and open the same scene, while Rename only plays the sound.
		if (windowID > 3){ //if not default, need to do both edit and rename buttons
			if (GUI.Button (new Rect(windowW/5, windowH*0.25f,windowW*0.6f,windowH/5), "Edit")){
				Debug.Log ("Edit button has been pushed.");
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				DeckSelected.deckToEdit = windowID;
                SceneManager.LoadScene ("Deck Edit");
			}
		} else { //if it is deck one, two, or three, do view button instead
			if (GUI.Button (new Rect(windowW/5, windowH*0.25f,windowW*0.6f,windowH/5), "View")){
				Debug.Log ("View button has been pushed.");
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
				DeckSelected.deckToEdit = windowID;
                SceneManager.LoadScene ("Deck Edit");
			}
		}
		
		if (windowID > 3) {
			if (GUI.Button (new Rect(windowW/5, windowH*0.5f,windowW*0.6f,windowH/5), "Rename")){
				Debug.Log ("Rename button has been pushed.");
				GetComponent<AudioSource>().PlayOneShot(buttonSound);
			}
		}
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal(); 
	}

    /// <summary>
    /// Draws a button-styled box sized to the toggle plus the button's padding, then places a bare
    /// toggle inside it, offset by the left and top padding, and returns the toggle's new value. It
    /// must run inside a GUILayout pass, because it reads back the rectangle of the box it just
    /// laid out.
    /// </summary>
    public bool MyToggle(bool variable)
    {
        GUILayout.Box("", ColoredGUISkin.Skin.button, new GUILayoutOption[] { GUILayout.Width(ColoredGUISkin.Skin.toggle.fixedWidth + ColoredGUISkin.Skin.button.padding.left + ColoredGUISkin.Skin.button.padding.right), GUILayout.Height(ColoredGUISkin.Skin.toggle.fixedHeight + ColoredGUISkin.Skin.button.padding.top + ColoredGUISkin.Skin.button.padding.bottom) });
        Rect position = GUILayoutUtility.GetLastRect();
        position.x = position.x + ColoredGUISkin.Skin.button.padding.left;
        position.y = position.y + ColoredGUISkin.Skin.button.padding.top;
        return GUI.Toggle(position, variable, "");
    }

}
