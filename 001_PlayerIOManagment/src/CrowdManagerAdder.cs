/*
 * Gathers every material under this object that uses the sprite ramp color shader and hands the
 * whole set to CrowdManager once at Start. The materials come from Renderer.materials, so the
 * manager edits this renderer's own instances and the shared assets stay unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class CrowdManagerAdder : MonoBehaviour {

	void Start () {
		List<Material> mats = new List<Material>();
		Renderer[] rends = gameObject.GetComponentsInChildren<Renderer>();
		foreach(Renderer rend in rends) {
			for(int i = 0; i < rend.materials.Length; ++i) {
				if(rend.materials [i].shader.name == "Dalvaren!/Unlit/SpriteRampColor") {
					mats.Add(rend.materials[i]);
				}
				
			}
		}
		
		 Singleton<CrowdManager>.Instance.UpdateCrowdMaterials(mats.ToArray());
	}
}
