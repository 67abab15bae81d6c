using UnityEngine;

/// <summary>
/// Shared by sword and enemy hitboxes: otherTag picks whether this collider damages enemies or the
/// player.
/// </summary>
public class CharacterCombat : MonoBehaviour {

	CapsuleCollider swordAttack;
	GameObject enemy;
	public GameObject character;
	public string otherTag = "enemy";
	public AudioClip pop;
	
	private Vital newHealth = new Vital();

	// Use this for initialization
	void Start () {
		swordAttack = GetComponent<CapsuleCollider>();
	}
	
	// Update is called once per frame
	void Update () {
		// The player's sword attacks while the left mouse button is held
		if (otherTag == "enemy")
			character.GetComponent<Animator>().SetBool("Attack", Input.GetMouseButton(0));
	}

	void OnTriggerEnter(Collider other){
		Debug.Log ("Sword Collider Exit");
		if (other.gameObject.tag == otherTag){
			if (otherTag == "enemy"){
				Debug.Log ("#Merc'd");
				if (character.GetComponent<Animator>().GetBool("Attack")){
					// The health bar fill is the only damage record; each hit subtracts
					// dmg/health, so e.g. dmg 10 on health 50 removes 0.2 and five hits empty it.
					other.gameObject.GetComponentInChildren<UnityEngine.UI.Image>().fillAmount = other.gameObject.GetComponentInChildren<UnityEngine.UI.Image>().fillAmount - (float)HUD.dmg/other.gameObject.GetComponent<Mob>().health;
					GetComponent<AudioSource>().PlayOneShot(pop);					
					// Destroys the whole enemy once its bar reaches zero or below.
					if (other.gameObject.GetComponentInChildren<UnityEngine.UI.Image>().fillAmount <= 0){
						Destroy(other.gameObject);
					}
				}
			} else if (otherTag == "Player") { 
                //if enemy hits player and the enemy is attacking
            if(character.GetComponent<Animation>().IsPlaying("Attack1h1")){
                    GetComponent<AudioSource>().PlayOneShot(pop);
                // Player damage only lands while the enemy's Attack1h1 animation plays, so contact
                // alone does no harm.
                HUD.currentHealth = HUD.currentHealth - character.GetComponent<Mob>().dmg;
                    if (HUD.currentHealth <= 0){ //if character is dead
						UnityEngine.SceneManagement.SceneManager.LoadScene("Game Over");
					}
                }
			}
		}
	}
}
