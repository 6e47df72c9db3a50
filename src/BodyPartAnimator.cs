/*
 * Gives a clickable sprite press feedback. While it is pressed, it sets the Animator's isTouched
 * flag and grows the sprite by 0.1 on x and y. On release, it shrinks the sprite back to the size
 * recorded in Start.
 */
using UnityEngine;
using System.Collections;

public class BodyPartAnimator : MonoBehaviour {
	private Animator animator;
	
	private float originScaleX;
	private float originScaleY;
	public bool isScaleAble = true;
	private float DURATION = 0.1f;
	// Use this for initialization
	void Start () {
		this.animator = gameObject.GetComponent<Animator>();
		
		originScaleX = this.transform.localScale.x;
		originScaleY = this.transform.localScale.y;
	}
	
	/// <summary>
	/// Mathf.Lerp clamps its factor at 1, so with DURATION 0.1 the target is reached after about
	/// 0.1 s and held for another 0.1 s until the loop factor reaches 2.
	/// </summary>
	IEnumerator Scale(Vector2 initialScale, Vector2 targetScale)
	{
		for (float i = 0f; i < 2; i += Time.deltaTime * (1f / DURATION))
		{
			float fx = Mathf.Lerp(initialScale.x, targetScale.x, i);
			float fy = Mathf.Lerp(initialScale.y, targetScale.y, i);
			gameObject.transform.localScale = new Vector3(fx, fy, transform.localScale.z);
			yield return null;
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown()
	{
		if (animator != null) animator.SetBool("isTouched", true);
		
		if (isScaleAble)
		{
			StartCoroutine(Scale(new Vector2(originScaleX, originScaleY), new Vector2(originScaleX + 0.1f, originScaleY + 0.1f)));
		}
	}
	void OnMouseEnter() { if (animator != null) animator.SetBool("isTouched", true); }
	void OnMouseExit() { if (animator != null) animator.SetBool("isTouched", false); }
	void OnMouseUp() { 
		if (animator != null) animator.SetBool("isTouched", false);
		if (isScaleAble)
		{
			// Starts from the grown size rather than the current one, so it undoes exactly the
			// offset OnMouseDown added.
			StartCoroutine(Scale(new Vector2(originScaleX + 0.1f, originScaleY + 0.1f), new Vector2(originScaleX, originScaleY)));
		}
		
		
	}
}
