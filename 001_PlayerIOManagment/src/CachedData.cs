/*
 * Caches one article type's shop records fetched from the Player.IO database and answers lookups,
 * price checks and coin purchases against the player's PayVault. A time to live counts down only
 * when the owner calls DecrementTimeToLive; reaching zero marks the cache as timed out and raises
 * OnTimedOut once. Timed-out data can still be read, with only a warning. RefreshCachedData
 * refreshes the vault, then fetches the items again, then swaps in the new array, resets the timer
 * and calls back, in that order.
 */
using UnityEngine;
using PlayerIOClient;


public class CachedData
{
    /// <summary>
    /// Name of the database field that holds an item's price in coins.
    /// </summary>
    const string COST_STRING = "PriceCoins";
    ArticleType _type;
    bool isSale = false;

    // Raw data storage from database
    DatabaseObject[] _objects;

    // Timeout variables
    float _lifeTime;
    float _timeToLive;
    bool _isTimedOut;


    public event System.Action OnTimedOut;


    public CachedData(ArticleType type, DatabaseObject[] objArray, float timeToLive, System.Action OnTimeout = null)
    {
        _type = type;
        _objects = objArray;

        // _lifeTime keeps the starting value so that each refresh can restart the countdown from
        // it.
        _lifeTime = _timeToLive = timeToLive;
        _isTimedOut = false;

        isSale = false;
        
        // A null callback leaves the event empty.
        OnTimedOut += OnTimeout;
    }

    public ArticleType type { get { return _type; } }
    public int Count { get { return _objects.Length; } }
    public DatabaseObject[] allObjects { get { return _objects; } }

    // Returns the database object at the input index
    public DatabaseObject this[int val]
    {
        get
        {
            // Indexes outside the array return null with a warning instead of throwing.
            if (val >= 0 && val < _objects.Length)
                return _objects[val];

            DalvarenDebug.LogWarning("Index is out of range for CachedData: " + _type.ToString(), DalvarenDebug.Priority.Low);
            return null;
        }
    }

    public bool isTimedOut { get { return _isTimedOut; } }

    public void PurchaseItem(string key, System.Action<bool> onComplete)
    {
        int price = FindItemPriceByKey(key);

        // A missing item gives -1, and a price of 0 is refused as well. Each refusal calls
        // onComplete with false.
        if (price > 0)
        {
            // The coin check uses the local PayVault balance, which is only as current as its last
            // refresh.
            if (price <= PlayerIOManager.AuthenticatedConnection.Client.PayVault.Coins)
                PlayerIOManager.AuthenticationWrapper.Buy(key, onComplete);
            else
            {
                DalvarenDebug.LogWarning("Not enough money to purchase this item!", DalvarenDebug.Priority.Low);
                if (onComplete != null) onComplete(false);
            }
        }
        else
        {
            DalvarenDebug.LogWarning("Could not find item in cached database", DalvarenDebug.Priority.Low);
            if (onComplete != null) onComplete(false);
        }
    }

    public bool IsItemOwned(string key)
    {
        return PlayerIOManager.AuthenticatedConnection.Client.PayVault.Has(key);
    }

    public DatabaseObject FindItemByKey(string key)
    {
        if (_isTimedOut)
            DalvarenDebug.LogWarning("Cached data : " + _type + " already timed out. Data refresh needed.", DalvarenDebug.Priority.Low);

        DatabaseObject obj = null;
        // Linear scan that returns the first record whose key matches.
        foreach (DatabaseObject lObj in _objects)
            if (lObj.Key == key)
            {
                obj = lObj;
                break;
            }

        if (obj == null)
            DalvarenDebug.LogError("Item: " + key + " , not found.", DalvarenDebug.Priority.Always);

        return obj;
    }


    public int FindItemPriceByKey(string key)
    {
        DatabaseObject obj = FindItemByKey(key);
        
        if (obj != null)
            return obj.GetInt(COST_STRING);
            
        // -1 means not found; PurchaseItem relies on any value of 0 or less being refused.
        return -1;
    }

    public void DecrementTimeToLive(float timeToDecrement)
    {
        // Once timed out, the timer stops and OnTimedOut cannot fire again until UpdateCachedData
        // resets it.
        if (_isTimedOut)
            return;

        _timeToLive -= timeToDecrement;
        // For example, a life of 60 decremented by 0.016 each frame times out after about 3750
        // calls.
        if (_timeToLive <= 0)
        {
            DalvarenDebug.LogWarning("Cached data: " + _type.ToString() + " has timed out.", DalvarenDebug.Priority.Low);
            _isTimedOut = true;

            if (OnTimedOut != null)
                OnTimedOut();
        }
    }

    public void RefreshCachedData(System.Action onComplete = null)
    {
        // The vault is refreshed first, so balances and ownership are current before the item list
        // is fetched again.
        PlayerIOManager.AuthenticatedConnection.Client.PayVault.Refresh(()=>
        {
			HandleRefreshComplete(onComplete);
        });
    }

    void HandleRefreshComplete(System.Action onComplete = null)
    {
		PlayerIOManager.Database.GetItems(_type, (DatabaseObject[] objects) =>
        {
            UpdateCachedData(objects, onComplete);
            return;
        });
    }

    void UpdateCachedData(DatabaseObject[] objects, System.Action onComplete = null)
    {
        _objects = objects;

        _isTimedOut = false;
        // Restarts the countdown from the original life, which makes the cache eligible to time
        // out again.
        _timeToLive = _lifeTime;

        if (onComplete != null)
            onComplete();
    }
}
