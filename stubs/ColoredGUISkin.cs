// Replacement for the outside "Colored GUI Skin" asset, which can't be had here: one shared skin
// that UpdateGuiColors recolours (buttons and windows in the primary colour, labels and titles in
// the secondary) and sizes (each font Screen.height / its scale). customStyles[1] holds the
// divider bar's texture, [4] is the window style and [5] the deck-name label.
using UnityEngine;

public class ColoredGUISkin {
	public static readonly ColoredGUISkin Instance = new ColoredGUISkin ();
	public static readonly GUISkin Skin = new GUISkin ();

	static ColoredGUISkin () {
		Skin.customStyles = new GUIStyle[6];
		for (int i = 0; i < Skin.customStyles.Length; i++)
			Skin.customStyles[i] = new GUIStyle ();
		Skin.customStyles[1].normal.background = new Texture2D (64, 8) { name = "divider" };
	}

	public void UpdateGuiColors (Color primaryColor, Color secondaryColor, int buttonFontScale, int titleFontScale, int windowFontScale) {
		Skin.button.normal.textColor = primaryColor;
		Skin.customStyles[4].normal.textColor = primaryColor;
		Skin.label.normal.textColor = secondaryColor;
		Skin.customStyles[5].normal.textColor = secondaryColor;
		Skin.button.fontSize = Screen.height / buttonFontScale;
		Skin.label.fontSize = Screen.height / titleFontScale;
		Skin.customStyles[4].fontSize = Screen.height / windowFontScale;
	}
}
