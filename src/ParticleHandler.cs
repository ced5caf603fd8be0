using UnityEngine;

/// <summary>
/// Sits on the boost flame. Controller_Booster fades the shared alpha between 0 and 1, and every frame
/// it becomes the alpha of this renderer's material colour.
/// </summary>
public class ParticleHandler : MonoBehaviour {
	public static float alpha;
	
	void Update () {
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
}
