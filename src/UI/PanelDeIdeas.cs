/*
 * SetTarget stores the slot to fill and sets up the option buttons: button i is shown only while i
 * is below the chest's idea count, and then gets the KeyWord of chest idea i as its localization
 * key. Elegir must come after SetTarget: it puts the chosen idea in the slot, takes it out of the
 * chest and the saved data, records it on the slot's level, then refreshes the chest button, hides
 * this panel and refreshes the current level.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Ideas
{
    //Lista las ideas del cofre para ponerlas en el slot elegido
    public class PanelDeIdeas : MonoBehaviour
    {
        public Button[] opciones;
        public DB_Ideas dB_Ideas;
        private IdeaButtonObject target;

        public void SetTarget(IdeaButtonObject slot)
        {
            target = slot;
            IdeasChest chest = Singleton<UIManager>.Instance.chest;
            for (int i = 0; i < opciones.Length; i++)
            {
                opciones[i].gameObject.SetActive(i < chest.ideas.Count);
                if (i < chest.ideas.Count)
                {
                    LocalizeText texto = opciones[i].GetComponent<LocalizeText>();
                    texto.key = dB_Ideas.Ideas[chest.ideas[i]].KeyWord;
                    texto.SetUp();
                }
            }
        }

        public void Elegir(int opcion)
        {
            IdeasChest chest = Singleton<UIManager>.Instance.chest;
            GameData data = Singleton<PlayerDataManager>.Instance.data;
            // opcion is a button index and matches chest.ideas only while the chest is unchanged
            // since SetTarget. Example: chest [3, 7] and a slot holding 2; Elegir(1) puts 7 in the
            // slot, leaves [3], then appends 2 to give [3, 2].
            int idea = chest.ideas[opcion];
            // Read before SetIdea replaces it; a value of zero or less means nothing goes back to
            // the chest.
            int anterior = target.currentIdea;

            target.SetIdea(idea, true);
            chest.Remove(idea);
            data.RemoveIdea(idea);
            // The level record is found by the name of the slot's parent object, and the slot's id
            // picks the entry within it.
            data.FindLevel(target.transform.parent.name).SetIdea(target.id, idea);
            //la idea que tenia el slot vuelve al cofre
            if (anterior > 0)
            {
                chest.Add(anterior);
                data.AddIdea(anterior);
            }

            Singleton<UIManager>.Instance.CheckIdeasBtn();
            gameObject.SetActive(false);
            Singleton<LevelManager>.Instance.currentLevel.RefreshLevel();
        }
    }
}
