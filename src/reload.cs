using UnityEngine;
using UnityEngine.SceneManagement;
public class reload : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void reloadScene()
	{

		SceneManager.LoadScene (SceneManager.GetActiveScene().name);
	}
}
