/*
 * Stores the target scene name and opens the LoadingScreen scene, whose controller reads that name
 * and loads it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScenesLoader : Singleton<ScenesLoader> {
    AsyncOperation loadScene;

    string _sceneName = string.Empty;

    public string sceneName {
        get { return _sceneName; }
    }
    
    public void LoadScene(string sceneName, bool needsLoadingScreen = false) {
        _sceneName = sceneName;

        SceneManager.LoadScene("LoadingScreen");
    }
}
