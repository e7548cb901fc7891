/*
 * Each frame, copies TweenColor's current colour into the shader property named by shaderColorName
 * on this renderer's own material instance.
 */
using UnityEngine;

[RequireComponent(typeof(TweenColor))]
public class StadiumLightFlicker : MonoBehaviour
{
	public string shaderColorName = "_TintColor";
	
	private Material _flickerMaterial;
	private TweenColor _tweenColor;
	
	void Start ()
	{
		_tweenColor = GetComponent<TweenColor>();
		_flickerMaterial = gameObject.renderer.material;
		_tweenColor.enabled = true;
	}

	void Update ()
	{
		_flickerMaterial.SetColor(shaderColorName, _tweenColor.color);
	}
}
