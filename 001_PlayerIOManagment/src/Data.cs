/*
 * Keeps one saved data object and one session data object, reached through static properties on
 * the registered instance. OnEnable loads the saved object under the key GetCorrectKey picks, and
 * Save writes it back under that key on disable, pause and quit. Clear swaps in fresh objects,
 * deletes the stored entry, then saves.
 */
using UnityEngine;

public class Data : Singleton<Data>
{
    bool isInitialized = false;

    PersistentData _persistent = null;
    RuntimeData _runtime = new RuntimeData();

    public Data() { }

    public static PersistentData Persistent { get { return Instance._persistent; } }
    public static RuntimeData Runtime { get { return Instance._runtime; } }

    public void Save()
    {
        // Saved data is marked as no longer first-run before every write.
        _persistent.isFirstRun = false;
        StateStorage.SaveData<PersistentData>(GetCorrectKey(), Persistent, true);
    }

    public void Clear()
    {
        Instance._persistent = new PersistentData();
        Instance._runtime = new RuntimeData();

        StateStorage.ClearData(GetCorrectKey());
        Save();
    }
    public static string GetPersistantData()
    {
        return StateStorage.GetData(GetCorrectKey());
    }

    static string GetCorrectKey()
    {
        string returnString= string.Empty;
        // The dev key wins whenever it is stored, even beside the live key, so the live key is
        // used only when no dev key exists.
        if(PlayerPrefs.HasKey("gameLive001") && PlayerPrefs.HasKey("gameDev001"))
        {
            returnString="gameDev001";
        }else if(PlayerPrefs.HasKey("gameDev001"))
        {
            returnString="gameDev001";
        }else{
            returnString="gameLive001";
            
        }

        Debug.Log("GetCorrectKey"+ returnString);
        return returnString;
    }

    public static bool LowEndDevice
    {
        get
        {
           return false;
        }
    }

    void OnEnable()
    {
        // single instance preventer :)
        if (isInitialized)
            return;

        DalvarenDebug.Log(Application.temporaryCachePath, DalvarenDebug.Priority.Low);

        isInitialized = true;
        RegisterSingleton(this);

        _persistent = StateStorage.LoadData<PersistentData>(GetCorrectKey());
    }

    void OnDisable()
    {
        Save();
    }

    void OnApplicationPause(bool isPaused)
    {
        if (isPaused)
            Save();
    }

    void OnApplicationQuit()
    {
        Save();
    }
}
