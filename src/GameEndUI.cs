/*
 * Shows the closing message centred across the screen, with one button that plays a click and
 * returns to the start menu. Colours and font scales are pushed to ColoredGUISkin once, on the
 * first OnGUI. Every pass then sets the label font and text colour.
 */
using UnityEngine;

public class GameEndUI : MonoBehaviour {
    private bool hasUpdatedGui = false;
    public AudioClip buttonSound;
    public Color primaryColor;
    public Color secondaryColor;
    public Color fontColor;
    public int titleFontScale = 20;
    public int buttonFontScale = 20;
    public float titleOffset = 0.05f;
    public Font pixelFont = new Font();
    public float buttonWidthScale = 0.15f;
    public float buttonHeightScale = 0.08f;
    public float buttonPositionXScale = 0.33f;
    public float buttonPositionYScale = 0.87f;
    public string titleValue = "Conglaturation  !!!\n\n You have completed \n A great game. \n\n And Prooved the justice \n of our culture. \n\n Now go and rest \n Our hero  !";
    void OnGUI()
    {
        if (!hasUpdatedGui)
        {
            ColoredGUISkin.Instance.UpdateGuiColors(primaryColor, secondaryColor, buttonFontScale, titleFontScale, 10);
            hasUpdatedGui = true;
        }
        GUI.skin = ColoredGUISkin.Skin;
        // These write into the shared skin's label style, so later labels drawn with that skin
        // keep this font and colour.
        GUI.skin.label.font = pixelFont;
        //add text color
        GUI.skin.label.normal.textColor = fontColor;
        GUIStyle centered = GUI.skin.GetStyle("Label");
        centered.alignment = TextAnchor.UpperCenter;
        GUI.Label(new Rect(0, Screen.height * titleOffset, Screen.width, Screen.height), titleValue, centered);


        //init the new values
        float buttonw = Screen.width * buttonWidthScale;
        float buttonh = Screen.height * buttonHeightScale;
        float buttonX = Screen.width * buttonPositionXScale;
        float buttonY =  Screen.height*buttonPositionYScale;

        if (GUI.Button(new Rect(buttonX, buttonY, buttonw, buttonh), "Uhm... Okay?"))
        {
            Debug.Log("Back button has been pushed.");
            GetComponent<AudioSource>().PlayOneShot(buttonSound);
            UnityEngine.SceneManagement.SceneManager.LoadScene("Start Menu");
        }
    }

 }
