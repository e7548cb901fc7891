/*
 * Loads prefabs from Resources by path, parents each instance under contentParent and remembers it
 * by path so it can be destroyed later; it also exposes the serialized skin loader.
 */
using UnityEngine;
using System.Collections.Generic;

public class ContentLoader : Singleton<ContentLoader> {
	
    public Transform contentParent;
    
    public static SkinLoader skinLoader { get { return Instance._skinLoader; } }
    [SerializeField] SkinLoader _skinLoader;
    
    Dictionary<string, GameObject> content = new Dictionary<string, GameObject>();
    
    void Awake() {
        RegisterSingleton(this);
    }
    
    public void LoadContent(string contentPath) {
        LoadContent(contentPath, true);
    }
    /// <summary>
    /// A path that is already loaded only logs a warning, and other content is then kept even when
    /// unloadOtherContent is true; the one-argument overload passes true.
    /// </summary>
    public void LoadContent(string contentPath, bool unloadOtherContent) {
        if (!content.ContainsKey(contentPath)) {
            if (unloadOtherContent) {
                UnloadAllContent();
            }
            var loadedContent = Instantiate(Resources.Load(contentPath)) as GameObject;
            content.Add(contentPath, loadedContent);
            loadedContent.transform.parent = contentParent;
        } else {
            DalvarenDebug.LogWarning("Content already instantiated");
        }
    }
    
    public void UnloadContent(string contentPath) {
        if (content.ContainsKey(contentPath)) {
            Destroy(content[contentPath]);
            content.Remove(contentPath);
        } else {
            DalvarenDebug.LogWarning("Trying to unload content that has not been loaded yet");
        }
    }
    
    public void UnloadAllContent() {
        foreach (var c in content) {
            Destroy(c.Value);
        }
        // The map is replaced after the loop, not cleared inside it.
        content = new Dictionary<string, GameObject>();
    }
    
    
}
