/*
 * Once at start, sets this object's width to the Ground's width plus ScaleX, keeping the Ground's
 * height.
 */
using UnityEngine;

public class CameraCript : MonoBehaviour {

    public Transform Ground;
    public float ScaleX;


	// Use this for initialization
	void Start () {

        transform.localScale = new Vector2(Ground.localScale.x + ScaleX, Ground.localScale.y);
	
	}
	
}
