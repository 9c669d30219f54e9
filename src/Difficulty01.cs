/*
 * Sets the difficulty image's sprite once at start, based on the two level flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class Difficulty01 : MonoBehaviour {

    public UnityEngine.UI.Image imageRenderer;

    public Sprite sprite01;
    public Sprite sprite02;
    public Sprite sprite03;
    public Sprite sprite04;
    public Sprite sprite05;

	// Use this for initialization
	void Start () {
        if(Level1Script.Level1Bool == true | Level2Script.Level2Bool == true)
        {
          imageRenderer.sprite = sprite01;      
        }

         // This check runs after the first one, so when Level2Bool is set, sprite02 replaces
         // sprite01.
         if(Level2Script.Level2Bool == true )
        {
            imageRenderer.sprite = sprite02;
          } 
    }
}
