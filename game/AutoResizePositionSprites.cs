/*
 * Stretches a sprite to the current screen once, at wake-up, by multiplying its position and/or
 * local scale by the ratio of screen size to the reference layout size.
 */
using UnityEngine;

public class AutoResizePositionSprites : MonoBehaviour {
	
	private float sWidth,sHeight;
	private float scaleRatio;
	private float positionX, positionY;
	private float sizeX, sizeY;
	
	public float layoutWidth;
	public float layoutHeight;
	public bool scaleOffset;
	public bool posOffset;
	// Use this for initialization
	void Awake () {
		// With both flags off, the transform stays exactly as authored.
		if(scaleOffset == false && posOffset == false){
			return;	
		}
		// get the new ratio
		sWidth = Screen.width;
		sHeight = Screen.height;
		
		// Example: a 1280x720 screen over a 640x480 layout gives ratios 2 and 1.5.
		float RatioX = sWidth / layoutWidth;
		float RatioY = sHeight / layoutHeight;
				
		this.positionX = this.transform.position.x;
		this.positionY = this.transform.position.y;
		
		this.sizeX = this.transform.localScale.x;
		this.sizeY = this.transform.localScale.y;
		// update the new position and sizes
		if(posOffset == true){
			this.transform.position = new Vector3(this.positionX * RatioX, this.positionY * RatioY, this.transform.position.z);
		}
		if(scaleOffset == true){
			this.transform.localScale = new Vector3(this.sizeX * RatioX, this.sizeY * RatioY,1 );
		}
		
	}
}
