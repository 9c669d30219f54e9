/*
 * Steps this sprite's alpha in fixed jumps when the object enters a trigger tagged FadeInTag or
 * FadeOutTag, after Start has made it invisible. Fade-in goes 0.35, 0.7, 1 at 0.035 s apart, and
 * fade-out goes 0.7, 0.35, 0 at 0.05 s apart.
 */
using System.Collections;
using UnityEngine;

public class FadeLevel10 : MonoBehaviour
{
	private void Start()
	{
		this.sprite.color = new Color(1f, 1f, 1f, 0f);
	}

	public void FadeIn1()
	{
		base.StartCoroutine(this.FadeInEnum());
	}

	private IEnumerator FadeInEnum()
	{
		this.sprite.color = new Color(1f, 1f, 1f, 0.35f);
		yield return new WaitForSeconds(0.035f);
		this.sprite.color = new Color(1f, 1f, 1f, 0.7f);
		yield return new WaitForSeconds(0.035f);
		this.sprite.color = new Color(1f, 1f, 1f, 1f);
		yield break;
	}

	public void FadeOut1()
	{
		base.StartCoroutine(this.FadeOutEnum());
	}

	private IEnumerator FadeOutEnum()
	{
		this.sprite.color = new Color(1f, 1f, 1f, 0.7f);
		yield return new WaitForSeconds(0.05f);
		this.sprite.color = new Color(1f, 1f, 1f, 0.35f);
		yield return new WaitForSeconds(0.05f);
		this.sprite.color = new Color(1f, 1f, 1f, 0f);
		yield break;
	}

	/// <summary>
	/// The two tags are checked separately, and neither fade stops the other. If both coroutines
	/// are running, the one that wrote last decides the alpha.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D c)
	{
		if (c.tag == "FadeOutTag")
		{
			this.FadeOut1();
		}
		if (c.tag == "FadeInTag")
		{
			this.FadeIn1();
		}
	}

	public Transform thisTrans;

	public SpriteRenderer sprite;
}
