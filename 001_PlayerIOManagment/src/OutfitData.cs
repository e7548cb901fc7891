/*
 * An outfit: one article of each type. WearOutfit puts the articles it has on a mannequin and
 * prints the jersey's name, number and colour on the shirt. The locker room's calls come with
 * their job (J10).
 */
using System;

[Serializable]
public class OutfitData {
	public Hair hair;
	public Skin skin;
	public Shirt shirt;
	public Shorts shorts;
	public Socks socks;
	public Shoes shoes;

	public void WearOutfit(Mannequin mannequin, string jerseyName, string jerseyNumber, CustomJerseyColor jerseyColor) {
		if(hair) mannequin.hair = hair;
		if(skin) mannequin.skin = skin;
		if(shirt) mannequin.shirt = shirt;
		if(shorts) mannequin.shorts = shorts;
		if(socks) mannequin.socks = socks;
		if(shoes) mannequin.shoes = shoes;
		if(mannequin.shirt) JerseyManager.SetJerseyTextureWithData(mannequin.shirt, jerseyName, jerseyNumber, jerseyColor);
	}
}
