// The game's scenes, built by the host because no scene files exist here: each object with the
// components and settings its scripts expect, by the names the scripts load. Art is blank
// placeholder textures named after the card, sounds and animations are named clips.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build runs once per scene name, so every object a scene's scripts look up by name is made here.
/// </summary>
public static class Scenes {
	// The 20-card collection: name, type (1 skill, 2 weapon, 3 armour, 4 enhancement), Strength,
	// Dexterity, Intelligence, Vitality, Concentration, description
	static readonly object[][] cards = {
		new object[] { "Whirlwind", 1, 2, 0, 0, 0, 0, "Spin and strike all around you." },
		new object[] { "Backstab", 1, 0, 2, 0, 0, 0, "Strike where the foe can't see." },
		new object[] { "Fireball", 1, 0, 0, 2, 0, 0, "A ball of fire from the hand." },
		new object[] { "Second Wind", 1, 0, 0, 0, 1, 0, "Catch your breath mid-fight." },
		new object[] { "Meditate", 1, 0, 0, 0, 0, 1, "A calm mind heals the body." },
		new object[] { "Short Sword", 2, 1, 0, 0, 0, 0, "A plain blade." },
		new object[] { "War Axe", 2, 3, 0, 0, 0, 0, "Heavy, slow and sharp." },
		new object[] { "Dagger", 2, 0, 1, 0, 0, 0, "Small and quick." },
		new object[] { "Long Bow", 2, 0, 2, 0, 0, 0, "Strikes from afar." },
		new object[] { "Oak Staff", 2, 0, 0, 2, 0, 0, "A staff for spells." },
		new object[] { "Leather Cap", 3, 0, 0, 0, 1, 0, "Better than nothing." },
		new object[] { "Chain Mail", 3, 0, 0, 0, 2, 0, "Rings of iron." },
		new object[] { "Iron Shield", 3, 1, 0, 0, 1, 0, "Blocks and bashes." },
		new object[] { "Mage Robe", 3, 0, 0, 1, 0, 1, "Woven with runes." },
		new object[] { "Swift Boots", 3, 0, 1, 0, 0, 0, "Light on the feet." },
		new object[] { "Ring of Might", 4, 1, 0, 0, 0, 0, "Its wearer hits harder." },
		new object[] { "Cat Charm", 4, 0, 1, 0, 0, 0, "Nimble as a cat." },
		new object[] { "Owl Amulet", 4, 0, 0, 1, 0, 0, "Wise as an owl." },
		new object[] { "Troll Blood", 4, 0, 0, 0, 1, 0, "Wounds close by themselves." },
		new object[] { "Prayer Beads", 4, 0, 0, 0, 0, 1, "Count them and breathe." },
	};
	/// <summary>
	/// Filled in the table's order, so collection[i] is row i of cards; the tests index it that
	/// way.
	/// </summary>
	public static Card[] collection;
	static readonly AudioClip click = new AudioClip { name = "click" }, pop = new AudioClip { name = "pop" };
	static readonly AudioClip menuMusic = new AudioClip { name = "menu music" }, heroMusic = new AudioClip { name = "hero music" };

	// The cards outlive scene loads, as Hand keeps them
	public static void MakeCollection () {
		// Each call makes twenty new kept objects and replaces the array.
		collection = new Card[cards.Length];
		for (int i = 0; i < cards.Length; i++) {
			object[] c = cards[i];
			GameObject o = new GameObject ((string)c[0]);
			Object.DontDestroyOnLoad (o);
			collection[i] = o.AddComponent<Card> ();
			collection[i].cardName = (string)c[0];
			// The art's name is the text of the card's art button, as in "Dagger art".
			collection[i].art = new Texture2D (100, 140) { name = c[0] + " art" };
			collection[i].type = (int)c[1];
			collection[i].Strength = (int)c[2];
			collection[i].Dexterity = (int)c[3];
			collection[i].Intelligence = (int)c[4];
			collection[i].Vitality = (int)c[5];
			collection[i].Concentration = (int)c[6];
			collection[i].Description = (string)c[7];
		}
	}

	/// <summary>
	/// A scene name not listed here builds nothing.
	/// </summary>
	public static void Build (string scene) {
		switch (scene) {
		case "Start Menu":
			GameObject music = new GameObject ("Game Music");
			music.AddComponent<AudioSource> ();
			music.AddComponent<MyUnitySingleton> ();
			GameObject menu = Menu (scene);
			menu.AddComponent<StartMenuUI> ().buttonSound = click;
			menu.AddComponent<MusicManager> ().NewMusic = menuMusic;
			break;
		case "CharacterGeneration":
			new GameObject ("GameSettings").AddComponent<GameSettings> ();
			GameObject hero = new GameObject ("hero");
			hero.AddComponent<PlayerCharacter> ();
			GameObject generation = Menu (scene);
			CharacterGenerator generator = generation.AddComponent<CharacterGenerator> ();
			generator.playerPrefab = hero;
			generator.buttonSound = click;
			generation.AddComponent<MusicManager> ().NewMusic = heroMusic;
			break;
		case "Deck Select Menu":
			Menu (scene).AddComponent<DeckSelectUI> ().buttonSound = click;
			break;
		case "Deck Edit":
			GameObject edit = Menu (scene);
			CardManager manager = edit.AddComponent<CardManager> ();
			manager.allCards = collection;
			CardSelect select = edit.AddComponent<CardSelect> ();
			select.manager = manager;
			select.showUI = true;
			select.skin = new GUISkin ();
			select.deckButtons = new GUISkin ();
			select.buttonSound = click;
			DeckBuilderUI builder = edit.AddComponent<DeckBuilderUI> ();
			builder.cardSel = select;
			builder.buttonSound = click;
			break;
		case "Enviro#1":
			// The first level's end leads to Enviro#2. The second has no next level and is the
			// last, so its end leads to Game End.
			Level ("Enviro#2", false);
			break;
		case "Enviro#2":
			Level (null, true);
			break;
		case "Game Over":
			Menu (scene).AddComponent<GameOver> ().buttonSound = click;
			break;
		case "Game End":
			Menu (scene).AddComponent<GameEndUI> ().buttonSound = click;
			break;
		}
	}

	/// <summary>
	/// Each menu gets an AudioSource on the same object as the script that is given the
	/// buttonSound.
	/// </summary>
	static GameObject Menu (string name) {
		GameObject menu = new GameObject (name);
		menu.AddComponent<AudioSource> ();
		return menu;
	}

	// The player with a sword and the HUD, a skeleton with its weapon, a chest and the level end
	static void Level (string nextLevel, bool lastLevel) {
		// The axe looks for the "Player" tag, so only this object takes its hits.
		GameObject pc = new GameObject ("pc") { tag = "Player" };
		PlayerCharacter player = pc.AddComponent<PlayerCharacter> ();
		pc.AddComponent<Animator> ();
		pc.AddComponent<CapsuleCollider> ();
		// The sword looks for the "enemy" tag, which only the skeleton has.
		Weapon ("sword", pc, "enemy");

		GameObject hud = new GameObject ("HUD");
		hud.AddComponent<AudioSource> ();
		Pause pause = hud.AddComponent<Pause> ();
		pause.deckButtons = new GUISkin ();
		pause.buttonSound = click;
		HUD health = hud.AddComponent<HUD> ();
		health.pc = player;
		health.paused = pause;
		health.healthBubble = new Texture2D (64, 64) { name = "health bubble" };

		GameObject enemy = new GameObject ("skeleton") { tag = "enemy" };
		// The skeleton starts 10 units from the player at the origin, inside its come distance of
		// 20.
		enemy.transform.position = new Vector3 (0, 0, 10);
		// Four hits of the hero's 15 damage take these 50 away (60), and three (45) do not.
		enemy.AddComponent<Mob> ().health = 50;
		enemy.AddComponent<skeleton> ().enemyComeDistance = 20;
		Animation animation = enemy.AddComponent<Animation> ();
		// The default clip is also added under its own name, so it can be played by name like the
		// other clips.
		animation.clip = Clip ("Idle1", 2);
		animation.AddClip (animation.clip, "Idle1");
		animation.AddClip (Clip ("Walk", 1), "Walk");
		animation.AddClip (Clip ("Attack1h1", 1), "Attack1h1");
		enemy.AddComponent<NavMeshAgent> ();
		enemy.AddComponent<SphereCollider> ();
		// The health bar is the skeleton's only Image, found through GetComponentInChildren.
		GameObject bar = new GameObject ("health bar");
		bar.transform.parent = enemy.transform;
		bar.AddComponent<Image> ();
		Weapon ("axe", enemy, "Player");

		GameObject box = new GameObject ("chest");
		box.transform.position = new Vector3 (5, 0, 0);
		box.AddComponent<chest> ();
		box.AddComponent<Animator> ().clips = new[] { Clip ("CloseAnime", 1) };
		box.AddComponent<BoxCollider> ();

		GameObject end = new GameObject ("end");
		end.transform.position = new Vector3 (0, 0, 30);
		EndOfLevel levelEnd = end.AddComponent<EndOfLevel> ();
		// The level end offers its cards from the full collection.
		levelEnd.manager = end.AddComponent<CardManager> ();
		levelEnd.manager.allCards = collection;
		levelEnd.levelEnd = true;
		levelEnd.nextLevel = nextLevel;
		levelEnd.lastLevel = lastLevel;
		end.AddComponent<SphereCollider> ();
	}

	/// <summary>
	/// The weapon is a child of its owner. Its collider and CharacterCombat act only on objects
	/// tagged otherTag.
	/// </summary>
	static void Weapon (string name, GameObject owner, string otherTag) {
		GameObject weapon = new GameObject (name);
		weapon.transform.parent = owner.transform;
		weapon.AddComponent<AudioSource> ();
		weapon.AddComponent<CapsuleCollider> ();
		CharacterCombat combat = weapon.AddComponent<CharacterCombat> ();
		combat.otherTag = otherTag;
		combat.character = owner;
		combat.pop = pop;
	}

	/// <summary>
	/// The length is in seconds.
	/// </summary>
	static AnimationClip Clip (string name, float length) {
		return new AnimationClip { name = name, length = length };
	}
}
