/*
 * Fits the background to the screen, lowers both sphere containers to a quarter of the screen
 * height below centre with the second one 55 units higher, and sets the two spheres rocking about
 * Z in an endless ping-pong loop.
 */
using UnityEngine;

public class NewYearPanel : MonoBehaviour
{
	public UISprite Background;
	public GameObject Sphere1;
	public GameObject Sphere2;

	public GameObject Sphere1Container;
	public GameObject Sphere2Container;
	void Start ()
	{
		int width = UIManager.screenWidth;
		int height = UIManager.screenHeight;
		Background.width = width;
		Background.height = height;

		// This is integer division: a height of 1136 gives dY -284, which puts the second
		// container at -229.
		float dY = -(height / 4);


		Sphere1Container.transform.localPosition = new Vector2(Sphere1Container.transform.localPosition.x, dY);
		Sphere2Container.transform.localPosition = new Vector2(Sphere2Container.transform.localPosition.x, dY+55);
		
		LeanTween.rotateZ (Sphere1, -3, 2).setEase (LeanTweenType.easeInOutQuad).setLoopPingPong ();
		LeanTween.rotateZ (Sphere2, 4, 2).setEase (LeanTweenType.easeInOutQuad).setLoopPingPong ();
	}
}
