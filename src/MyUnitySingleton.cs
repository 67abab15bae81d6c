using UnityEngine;

public class MyUnitySingleton : MonoBehaviour {
	
	private static MyUnitySingleton instance;
	
	public static MyUnitySingleton GetInstance()
	{
		return instance;
	}
	
	// Stops objects from being destroyed between scenes,
	// Destroyes duplicates of object
	void Awake()
	{
		// The first instance to wake is kept. Copies in scenes loaded later destroy their whole
		// GameObject, so only one survives.
		if(instance!=null && instance!=this)
		{
			Destroy (this.gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad (this.gameObject);
	}
}
