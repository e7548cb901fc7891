/*
 * Shows one reward entry: SetData stores the ItemListData and draws it, choosing sprite, labels
 * and scale by item type. OnEnable makes the slot clickable, sending the FSM to the locker room
 * for equipment or to the vault for videos. It also starts a coroutine that raises the matching
 * static event one frame later, so listeners learn which equipment or vault reward is on screen.
 */
using UnityEngine;
using System.Collections;

public class ItemListSlot : MonoBehaviour {
	public UILabel quantityLabel;
	public UILabel typeLabel;
	public GameObject newLabel;
	
	public UISprite typeSprite;
	public GameObject lockedWin;
	public Transform extraWins;
	public DalvarenFSM fsm;
	private ItemListData _data;
	
	public static event System.Action<ItemListSlot> OnEquipmentRewardDisplayed;
	public static event System.Action<ItemListSlot> OnVaultRewardDisplayed;

	public void SetData(ItemListData data){
		_data = data;
		UpdateUI();
	}
	
	public void OnEnable() {
		// Only equipment and video entries get click handlers; other types stay inert.
		if(_data.itemType == ItemListType.EQUIPMENT) {
			UIEventListener.Get(gameObject).onClick += (GameObject go) => {
				fsm.ChangeState( States.LockerRoom );
			};
			UIEventListener.Get(typeSprite.gameObject).onClick += (GameObject go) => {
				fsm.ChangeState( States.LockerRoom );
			};
		} else if(_data.itemType == ItemListType.VIDEO) {
			UIEventListener.Get(gameObject).onClick += (GameObject go) => {
				fsm.ChangeState( States.Vault );
			};
			UIEventListener.Get(typeSprite.gameObject).onClick += (GameObject go) => {
				fsm.ChangeState( States.Vault );
			};
		}
		StartCoroutine( "BroadcastEvents" );
	}
	
	public void UpdateUI() {
		quantityLabel.text = _data.quantity.ToString();
		
		string spriteName = _data.idString;
		if(_data.itemType == ItemListType.TICKETS) {
			spriteName = "Tix" + spriteName;
		} else if(_data.itemType == ItemListType.EQUIPMENT) {
			spriteName = _data.idString;
			var item = CatalogueManager.GetArticleByID(_data.idString);
			if(item != null) {
				// Equipment rewards always show a quantity of 1 and their article type as the
				// label.
				quantityLabel.text = "1";
				typeLabel.text = L.C( System.Enum.GetName(typeof(ArticleType), item.type) ).ToUpper();
			} else {
				DalvarenDebug.LogError("couldn't find the Equipment reward named : " + _data.idString, DalvarenDebug.Priority.Always);
			}
		} else if(_data.itemType == ItemListType.VIDEO) {
			// Vault ids are zero-based while thumbnails are numbered from 1 with two digits: id
			// "4" gives "Vault_Thumb_05" and id "11" gives "Vault_Thumb_12"; a non-numeric id
			// makes int.Parse throw.
			int vaultId = int.Parse( _data.idString );
			spriteName = "Vault_Thumb_" + (vaultId + 1).ToString("00");
			quantityLabel.text = string.Empty;
		}
		
		typeSprite.spriteName = spriteName;
		// MakePixelPerfect resets the sprite to its native size, so the scaling below is applied
		// relative to that.
		typeSprite.MakePixelPerfect();
		
		if(_data.itemType == ItemListType.EQUIPMENT) {
			typeSprite.transform.localScale *= 0.7f;
		} else if(_data.itemType == ItemListType.VIDEO) {
			typeSprite.transform.localScale *= 0.8f;
			typeSprite.transform.localPosition += new Vector3(25f, 0f, 0f);//Offset the thumbnail by 25 pixels along the X axis
			typeLabel.text = L.C( System.Enum.GetName(typeof(ItemListType), _data.itemType) );
		} else {
			// Default case. (All other cases are handled above)
			typeLabel.text = L.C( System.Enum.GetName(typeof(ItemListType), _data.itemType) );
		}
		
		// These lines only ever switch the markers on; nothing here turns them off.
		if( _data.isLocked ) {
			lockedWin.SetActive(true);
		}
		if( _data.isNew ) {
			newLabel.SetActive(true);
		}
		if( _data.extraName != string.Empty && _data.extraName != null ) {
			for(int i = 0; i < extraWins.childCount; i++) {
				Transform win = extraWins.GetChild(i);
				// Only the first child whose name matches extraName is shown.
				if(win.name == _data.extraName) {
					win.gameObject.SetActive(true);
					break;
				}
			}
		} else if(_data.isNew) {
			//If we didn't have an extra win to show, scoot up the "NEW" tag to compensate
			newLabel.transform.localPosition += Vector3.up * 20f;
		}
	}
	
	IEnumerator BroadcastEvents() {
		yield return null;
		if(_data.itemType == ItemListType.EQUIPMENT) {
			if( OnEquipmentRewardDisplayed != null ) {
				OnEquipmentRewardDisplayed( this );
			}
		} else if(_data.itemType == ItemListType.VIDEO) {
			if( OnVaultRewardDisplayed != null ) {
				OnVaultRewardDisplayed( this );
			}
		}
	}
}
