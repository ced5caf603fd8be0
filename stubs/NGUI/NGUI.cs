// Stand-in for the NGUI user-interface package: the widgets' fields that the game's scripts set and
// read, and NGUITools' activation helpers. Written for this stand-in; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour { public string text = string.Empty; }
public class UISprite : MonoBehaviour { public string spriteName = string.Empty; public float fillAmount = 1; }
public class UISlider : MonoBehaviour { public float value; }
public class UI2DSprite : MonoBehaviour { public Sprite sprite2D; }

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state) { if (go) go.SetActive(state); }
	public static bool GetActive(GameObject go) { return go && go.activeInHierarchy; }
}
