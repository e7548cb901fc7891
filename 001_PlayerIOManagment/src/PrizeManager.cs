/*
 * The prize drawings' listings. They come with their job (J14): until then there are none, so
 * there is no next drawing either.
 */
public class PrizeManager : Singleton<PrizeManager> {
	private PrizeData[] _prizes = new PrizeData[0];

	void Awake() {
		RegisterSingleton(this);
	}

	public void UpdateListings() {
	}

	public PrizeData[] GetPrizes() {
		return _prizes;
	}

	public PrizeData GetNextDrawing() {
		PrizeData next = null;
		foreach(PrizeData prize in _prizes)
			if(prize.dateTime > System.DateTime.Now && (next == null || prize.dateTime < next.dateTime))
				next = prize;
		return next;
	}
}
