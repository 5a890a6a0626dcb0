/*
 * Detaches its object from any parent, then once at Start scales it to scaleOnRatio1 with y
 * multiplied by screen width/height, so 1920x1080 gives y 0.1778.
 */
using UnityEngine;

public class GuiAllResolutions2 : MonoBehaviour
{
	public Vector2 scaleOnRatio1 = new Vector2 (0.1f, 0.1f);

	private Transform myTrans;
	private float widthHeightRatio;
	void Start ()
	{
		transform.parent = null;

		this.myTrans = transform;
		this.SetScale ();
	}

	void SetScale ()
	{
		this.widthHeightRatio = (float)Screen.width / (float)Screen.height;
		this.myTrans.localScale = new Vector3 (this.scaleOnRatio1.x, widthHeightRatio * this.scaleOnRatio1.y, 1f);
	}
}
