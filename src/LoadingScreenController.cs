/*
 * Runs in the loading scene: on Start it reads the target scene name stored by ScenesLoader and
 * loads that scene asynchronously in a coroutine, which replaces the loading scene once loading
 * completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingScreenController : MonoBehaviour {
    private List<string> LoadingTips = new List<string> {
        "Loading Tip",
        "Loading Tip",
        "Loading Tip",
        "Loading Tip",
        "Loading Tip",
        "Loading Tip"
    };

    [SerializeField] private Image backgroundField = null;
    [SerializeField] private Text loadingTipField = null;

    AsyncOperation loadScene;
    string sceneName = string.Empty;

    void Start() {
        configureLoadingScreen();
        sceneName = ScenesLoader.Instance.sceneName;

        StartCoroutine(loadSceneAsync());
    }

    private void configureLoadingScreen() {

    }

    private IEnumerator loadSceneAsync() {
        loadScene = SceneManager.LoadSceneAsync(sceneName);
        // With activation allowed, the new scene becomes active as soon as it finishes loading.
        loadScene.allowSceneActivation = true;

        yield return loadScene;
    }

    private void loadSceneSync() {
        SceneManager.LoadScene(sceneName);
    }
}
