using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the "Main Camera" and fades a full-screen image: BeginFade(1) to black, BeginFade(-1)
/// back to clear, at fadeSpeed per second.
/// </summary>
public class Fading : MonoBehaviour
{
	public Image FadeImage;
	public float fadeSpeed = 1f;

	float alpha;
	int fadeDir = -1;

	void Update()
	{
		alpha = Mathf.Clamp01(alpha + fadeDir * fadeSpeed * Time.deltaTime);
		FadeImage.SetTransparency(alpha);
	}

	public void BeginFade(int direction)
	{
		fadeDir = direction;
	}
}
