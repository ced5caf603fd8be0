/*
 * Picks one of seven assigned sprites at random when the object starts and shows it on the
 * attached UI2DSprite.
 */
using UnityEngine;

public class Controller_RacePicChanger : MonoBehaviour {

	public Sprite one,two,three,four,five,six,seven;
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes its upper bound, so this yields 1 to 7, one value per
		// sprite.
		switch (Random.Range(1,8))
		{
			case 1: transform.GetComponent<UI2DSprite>().sprite2D = one; break;
			case 2: transform.GetComponent<UI2DSprite>().sprite2D = two; break;
			case 3: transform.GetComponent<UI2DSprite>().sprite2D = three; break;
			case 4: transform.GetComponent<UI2DSprite>().sprite2D = four; break;
			case 5: transform.GetComponent<UI2DSprite>().sprite2D = five; break;
			case 6: transform.GetComponent<UI2DSprite>().sprite2D = six; break;
			case 7: transform.GetComponent<UI2DSprite>().sprite2D = seven; break;
		}
	}
}
