/*
 * Boost input sets the shared isBoostPressed flag and toggles both particle emitters; each frame
 * Update ramps ParticleHandler.alpha toward 1 while the flag is set, or toward 0 otherwise.
 */
using UnityEngine;

public class Controller_Booster : MonoBehaviour {
	public ParticleEmitter particle_Booster_1;
	public ParticleEmitter particle_Booster_2;

	// Use this for initialization
	void Start () {
	
	}
	public void Pressed_Boost()
	{
		Controller_StaticValues.isBoostPressed = true;
		particle_Booster_1.emit = true;
		particle_Booster_2.emit = true;
	}
	public void Released_Boost()
	{
		Controller_StaticValues.isBoostPressed = false;
		particle_Booster_1.emit = false;
		particle_Booster_2.emit = false;
	}
	void Update()
	{
		if (Controller_StaticValues.isBoostPressed) {
			// Alpha changes by one unit per second, so fading fully in or out takes one second.
			ParticleHandler.alpha+=Time.deltaTime;
			if(ParticleHandler.alpha >= 1)
			{
				ParticleHandler.alpha=1;
			}
				}
		else
		{
			ParticleHandler.alpha-=Time.deltaTime;
			if(ParticleHandler.alpha <= 0)
			{
				ParticleHandler.alpha=0;
			}
		}
	}
}
