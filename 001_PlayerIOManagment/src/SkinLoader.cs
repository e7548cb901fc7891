/*
 * Builds two-material arrays for a player, with eyes at index 0 and skin at index 1, from the
 * inspector set that matches a SkinType. Each call makes new Material copies and sets their
 * textures. The skin takes the bundle asset only when hi-res was requested and HandleSkinLoad has
 * stored info with a non-null Asset; otherwise it takes the gameplay skin texture.
 */
using UnityEngine;

public class SkinLoader : MonoBehaviour
{
	public Texture2D gameplaySkinTexture;
	public Texture2D gameplayEyeTexture;

	private AssetInfo skinAssetInfo;

	public SkinMaterialSet[] skinSets;

	public bool HasHiResSkins { 
		get { return skinAssetInfo != null && skinAssetInfo.Asset != null; } }

	public Material[] GetPlayerSkinReversed()
	{
		Material[] mats = GetPlayerSkin();
		return new Material[2] { mats[1], mats[0] };
	}

	public Material[] GetPlayerSkin()
	{
		return GetPlayerSkin(false);
	}

	public Material[] GetPlayerSkin(bool hiRes)
	{
		// Random.Range with integer bounds excludes the top, so the type is 0, 1 or 2.
		return GetPlayerSkin((SkinType)UnityEngine.Random.Range(0,3),hiRes);
	}

	public Material[] GetPlayerSkin(SkinType type, bool hiRes)
	{
		Material[] mats = new Material[2];
		SkinMaterialSet set = GetSkinMatSet(type);

		mats[1] = new Material(set.skin); // skin
		mats[0] = new Material(set.eyes); // eyes

		if (hiRes && HasHiResSkins) {
			mats[1].mainTexture = (Texture)skinAssetInfo.Asset;
			mats[0].mainTexture = this.gameplayEyeTexture;
		} else {
			mats[1].mainTexture = this.gameplaySkinTexture;
			mats[0].mainTexture = this.gameplayEyeTexture;
		}
		
		return mats ;
	}

	public void LoadHiResSkin(SkinType type)
	{
		BundleManager.Load(HandleSkinLoad, "Clothing/Skin/skin");
	}

	private void HandleSkinLoad(AssetInfo info)
	{
		skinAssetInfo = info;
	}

	public void UnloadHiResSkin()
	{
		skinAssetInfo.DestroyInstance();
		Resources.UnloadUnusedAssets();
	}

	private SkinMaterialSet GetSkinMatSet(SkinType type)
	{
		foreach(SkinMaterialSet s in skinSets) {
			if (s.type == type) {
				return s;
			}
		}
		DalvarenDebug.Assert(false);
		// Without a matching set, the assert fires and the first set is used.
		return skinSets[0];
	}

}

[System.Serializable]
public class SkinMaterialSet
{
	public SkinType type;
	public Material skin;
	public Material eyes;
}
