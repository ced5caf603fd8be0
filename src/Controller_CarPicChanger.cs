/*
 * Shows one of five assigned sprites, picked at random once at start, on this object's UI2DSprite.
 */
using UnityEngine;

public class Controller_CarPicChanger : MonoBehaviour {
	public Sprite one;
	public Sprite two;
	public Sprite three;
	public Sprite four;
	public Sprite five;
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes its upper bound, so chance is 1 through 5 and each case
		// below can be picked.
		int chance = Random.Range (1, 6);
		switch (chance) {
						case 1:
				transform.GetComponent<UI2DSprite>().sprite2D = one;
							break;
						case 2:
				transform.GetComponent<UI2DSprite>().sprite2D = two;
							break;
						case 3:
				transform.GetComponent<UI2DSprite>().sprite2D = three;
							break;
						case 4:
				transform.GetComponent<UI2DSprite>().sprite2D = four;
							break;
						case 5:
				transform.GetComponent<UI2DSprite>().sprite2D = five;
							break;
				}
	}
}
