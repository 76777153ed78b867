/*
 * Returning false makes UI raycasts ignore this object, so clicks pass through it.
 */
using UnityEngine;
public class GraphicIgnoreRaycast : MonoBehaviour, ICanvasRaycastFilter 
{	
	public bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera) {
		return false;
	}
}
