/*
 * Gives this object's MeshRenderer its own copy of surfaceMaterial, or of surfaceAlphaMaterial
 * unless the parent MarkerScript's objectScript uses MaterialType.Simple, and sets its alpha to
 * objectScript.surfaceOpacity.
 */
using UnityEngine;

public class SurfaceScript : MonoBehaviour
{
	void Start()
	{
		Material materialToUse;

		if (transform.parent.GetComponent<MarkerScript>().objectScript.materialType == MaterialType.Simple) {
			materialToUse = Instantiate(Resources.Load("surfaceMaterial", typeof(Material))) as Material;
		} else {
			materialToUse = Instantiate(Resources.Load("surfaceAlphaMaterial", typeof(Material))) as Material;
		}

		Color materialColor = materialToUse.color;
		materialColor.a = transform.parent.GetComponent<MarkerScript>().objectScript.surfaceOpacity;
		materialToUse.color = materialColor;
		gameObject.GetComponent<MeshRenderer>().sharedMaterial = materialToUse;
	}
}
