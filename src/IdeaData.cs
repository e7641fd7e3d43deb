[System.Serializable]
public class IdeaData
{
    public string KeyWord;//clave de localizacion de la palabra
}
