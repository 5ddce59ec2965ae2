/*
 * Each fade first stops and removes every action on the object, so a new call cuts off one still
 * running. It then runs a color action from the current color to the given alpha, keeping red,
 * green and blue.
 */
using UnityEngine;

/// <summary>
/// Fades the dimming layer behind the popups in and out.
/// </summary>
public class AlphaLayerHandler : MonoBehaviour {
	
	public void fadeInAlphaLayer(float duration, float alpha){
		fadeTo(duration, alpha);
	}
	
	public void fadeOutAlphaLayer(float duration){
		fadeTo(duration, 0);
	}
	
	private void fadeTo(float duration, float alpha){
		GUITexture lLayer = GetComponent<GUITexture>();
		CommonData.removeAllActionsFrom(gameObject);
		CChangeColorGUITexture lFade = gameObject.AddComponent<CChangeColorGUITexture>();
		lFade.actionWith(lLayer, new Color(lLayer.color.r, lLayer.color.g, lLayer.color.b, alpha), duration);
		lFade.runAction();
	}
}
