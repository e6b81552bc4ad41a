/*
 * Sets the horizontal scale of the speed and power bar objects every frame from Shop.player_object
 * and leaves their y and z scale unchanged. Selections outside 1 to 5 write nothing, so the bars
 * keep their last widths.
 */
using UnityEngine;

[System.Serializable]
public class Statistic : MonoBehaviour {

    public GameObject speed;
    public GameObject power;
	
	public void Update () {

        // Selection 1 gives the narrowest bars, speed 0.5 and power 0.3. The widths grow with the
        // selection up to 0.72 and 0.74 at 5.
        if (Shop.player_object == 1) {
            float x = 0.5f;
			// localScale is returned as a copy, so it is read, edited and assigned back for the
			// change to take effect.
			Vector3 temp = speed.transform.localScale;
			temp.x = x;
			speed.transform.localScale = temp;
		}
		
		if (Shop.player_object == 1) {
            float x = 0.3f;
			Vector3 temp = power.transform.localScale;
			temp.x = x;
			power.transform.localScale = temp;
		}

		if (Shop.player_object == 2) {
			float x = 0.52f;
			Vector3 temp = speed.transform.localScale;
			temp.x = x;
			speed.transform.localScale = temp;
		}
		
		if (Shop.player_object == 2) {
			float x = 0.34f;
			Vector3 temp = power.transform.localScale;
			temp.x = x;
			power.transform.localScale = temp;
		}
		

		if (Shop.player_object == 3) {
			float x = 0.56f;
			Vector3 temp = speed.transform.localScale;
			temp.x = x;
			speed.transform.localScale = temp;
		}
		
		if (Shop.player_object == 3) {
			float x = 0.55f;
			Vector3 temp = power.transform.localScale;
			temp.x = x;
			power.transform.localScale = temp;
		}
		
		
		if (Shop.player_object == 4) {
			float x = 0.64f;
			Vector3 temp = speed.transform.localScale;
			temp.x = x;
			speed.transform.localScale = temp;
		}
		
		if (Shop.player_object == 4) {
			float x = 0.70f;
			Vector3 temp = power.transform.localScale;
			temp.x = x;
			power.transform.localScale = temp;
		}
		
		
		if (Shop.player_object == 5) {
			float x = 0.72f;
			Vector3 temp = speed.transform.localScale;
			temp.x = x;
			speed.transform.localScale = temp;
		}
		
		if (Shop.player_object == 5) {
			float x = 0.74f;
			Vector3 temp = power.transform.localScale;
			temp.x = x;
			power.transform.localScale = temp;
		}
		
	}
}
