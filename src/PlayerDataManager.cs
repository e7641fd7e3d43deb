/*
 * Persists GameData to a binary file in the persistent data folder: Save copies the fields into
 * BinaryData and writes them, Load rebuilds GameData by reading them back, ClearData deletes the
 * file, and Empty resets data in memory only.
 */
using System.IO;
using UnityEngine;

public class PlayerDataManager : Singleton<PlayerDataManager>
{
    public GameData data;

    public void ClearData(){   
  try      {
            string tempPath = Application.persistentDataPath + "/lta.lta";
            File.Delete(tempPath);

        }
        catch(System.Exception ex){
            Debug.LogException(ex);
        }  
    }

    public void Save(){
        string path = Application.persistentDataPath + "/lta.lta";

        BinaryData temporal = new BinaryData(data);

        // FileMode.Create overwrites any earlier save, and the write order must match the read
        // order in Load.
        using (BinaryWriter writer = new BinaryWriter(new FileStream(path, FileMode.Create))) {
            writer.Write(temporal.currentChapter);
            writer.Write(temporal.lang);
            writer.Write(temporal.maxChapter);
            writer.Write(temporal.volume);
        }
    }

    public bool Load(){
        string path = Application.persistentDataPath + "/lta.lta";
        // Data is replaced before the file check, so a missing save leaves fresh defaults and
        // returns false.
        data = new GameData();

        if(File.Exists(path)){
            using (BinaryReader reader = new BinaryReader(new FileStream(path, FileMode.Open))) {
                data.currentChapter = reader.ReadInt32();
                data.lenguaje = reader.ReadInt32();
                data.maxChapter = reader.ReadInt32();
                // Three 32-bit ints and then one float, 16 bytes in all.
                data.volume = reader.ReadSingle();
            }

            return true;
        }
        else
        {
            Debug.Log("No hay data guardada");
            return false;
        }
    }
    public void Empty(){
        data = new GameData();
    }
}

[System.Serializable]
public class BinaryData
{
    public int currentChapter;
    public int maxChapter;
    public int lang;
    public float volume;

    public BinaryData (GameData data)
    {
        this.currentChapter = data.currentChapter;
        this.lang  = data.lenguaje;
        this.maxChapter = data.maxChapter;
        this.volume = data.volume;
    }
}
