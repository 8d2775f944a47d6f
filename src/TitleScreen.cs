/*
 * Handles the title menu. StartGame loads the Mroom1 scene, and instructMe swaps between the main
 * image and the instructions image depending on whether the main image is active. OnMouseDown only
 * counts clicks on this object's collider in test.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleScreen : MonoBehaviour {

    public int test;
    public Canvas Mcanvas;
    public Button PlayButton;
    public GameObject instructionIMG;
    public GameObject MainIMG;

	// Use this for initialization
	void Start ()
    {
        PlayButton = PlayButton.GetComponent<Button>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        test += 1;
    }

    public void StartGame()
    {
        
        Application.LoadLevel("Mroom1");
        print("pito");
        
    }

    public void instructMe()
    {
        // activeInHierarchy also reads false when a parent is inactive, and in that case the main
        // image is set active again.
        if (MainIMG.activeInHierarchy)
        {
            MainIMG.SetActive(false);
            instructionIMG.SetActive(true);
        }
        else
        {
            MainIMG.SetActive(true);
            instructionIMG.SetActive(false);
        }
        
    }
}
