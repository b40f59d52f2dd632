using UnityEngine;

public class EscGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Escape quits only while the about screen is closed.
        if (!LoadLevel.instance.boolAbout)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
            
        
      
        }
	}
}
