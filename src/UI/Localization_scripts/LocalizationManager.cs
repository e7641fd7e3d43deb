/*
 * Keeps one persistent instance that loads a language JSON file from StreamingAssets into a
 * key-to-text dictionary and answers lookups for UI text. The language comes from the system
 * language (DetectSystemLang) or from the index saved in PlayerDataManager's data (LoadSavedLang);
 * each writes or reads that index and then reloads the dictionary. GetIsReady reports whether a
 * load has finished, and NextScene starts loading build index 1.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.SceneManagement;

public class LocalizationManager : MonoBehaviour
{
    public static LocalizationManager instance;

    private Dictionary<string, string> localizedText;
    private bool isReady = false;
    /// <summary>
    /// Returned by GetLocalizedValue for any key absent from the loaded file.
    /// </summary>
    private string missingTextString = "Localozation Key Not Found";

    private void Awake()
    {
        // Do Singleton

        // if we don't have an [_instance] set yet
        if (instance == null)
            instance = this;

        // otherwise, if we do, kill this thing
        else if (instance != this)
            Destroy(gameObject);

        // A duplicate also reaches this line; Destroy takes effect at the end of the frame, so the
        // duplicate is still removed.
        DontDestroyOnLoad(gameObject);
    }

    public void SetLocalitzationFile(string filename){
        // Only forwards to LoadLocalizedText, which does the work.
        LoadLocalizedText(filename);
    }

    public void LoadLocalizedText(string fileName)
    {
        // Each call starts a new dictionary, so keys from the previous language never linger.
        localizedText = new Dictionary<string, string>();
        // Path.Combine inserts the separator, e.g. localizedText_en.json becomes
        // <streamingAssetsPath>/localizedText_en.json.
        string filePath = Path.Combine(Application.streamingAssetsPath, fileName);

        if (File.Exists(filePath))
        {
            string dataAsJson = File.ReadAllText(filePath);
            // The JSON must match LocalizationData, e.g. {"items":[{"key":"k","value":"v"}]}.
            LocalizationData loadedData = JsonUtility.FromJson<LocalizationData>(dataAsJson);

            for (int i = 0; i < loadedData.items.Length; i++)
            {
                // Add throws ArgumentException on a repeated key, which ends the load before
                // isReady is set.
                localizedText.Add(loadedData.items[i].key, loadedData.items[i].value);
            }
        }
        else
        {

            Debug.LogError("File not found !");
        }
        // Set even when the file was missing, in which case every lookup returns
        // missingTextString.
        isReady = true;
    }

    /// <summary>
    /// Needs a prior load to have built the dictionary, and a non-null key, since ContainsKey
    /// throws on null.
    /// </summary>
    public string GetLocalizedValue(string key)
    {
        string result = missingTextString;
        if (localizedText.ContainsKey(key))
        {
            result = localizedText[key];
        }
        return result;
    }

    public bool GetIsReady()
    {
        // True after the first load that reaches its end, and never set back to false.
        return isReady;
    }

    public void NextScene()
    {
        // Loads the scene at build index 1 without waiting on or keeping the operation.
        SceneManager.LoadSceneAsync(1);
    }

    /// <summary>
    /// Requires PlayerDataManager's data to exist, since each branch writes the language index into
    /// it. Spanish selects index 1 with localizedText_de.json; every other case, including default,
    /// logs and selects index 0 with localizedText_en.json. Example: SystemLanguage.French sets 0
    /// and loads localizedText_en.json.
    /// </summary>
    public void DetectSystemLang()
    {
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Chinese:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case SystemLanguage.English:
                Debug.Log(Application.systemLanguage);
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case SystemLanguage.French:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case SystemLanguage.German:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case SystemLanguage.Italian:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case SystemLanguage.Japanese:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case SystemLanguage.Korean:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case SystemLanguage.Portuguese:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case SystemLanguage.Russian:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case SystemLanguage.Spanish:
                Debug.Log(Application.systemLanguage);
                // Same index-to-file pairing as case 1 in LoadSavedLang, so a saved 1 restores
                // this file.
                PlayerDataManager.Instance.data.lenguaje = 1;
                SetLocalitzationFile("localizedText_de.json");
                break;
            case SystemLanguage.ChineseSimplified:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case SystemLanguage.ChineseTraditional:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case SystemLanguage.Unknown:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            default:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");    
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
        }
    }

    /// <summary>
    /// Restores the file from the saved index: 0 loads localizedText_en.json, 1 loads
    /// localizedText_de.json, and any other value, such as 4 or -1, is rewritten to 0 and loads
    /// localizedText_en.json. The rewrite is in memory only; keeping it needs a later
    /// PlayerDataManager.Save.
    /// </summary>
    public void LoadSavedLang()
    {
        switch (PlayerDataManager.Instance.data.lenguaje)
        {
            case 0:
                SetLocalitzationFile("localizedText_en.json");
                break;
            case 1:
                SetLocalitzationFile("localizedText_de.json");
                break;
            case 2:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case 3:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case 4:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case 5:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            case 6:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
            default:
                Debug.Log($"No encontro el idioma {Application.systemLanguage}");
                PlayerDataManager.Instance.data.lenguaje = 0;
                SetLocalitzationFile("localizedText_en.json");
                break;
        }

    }   
}
