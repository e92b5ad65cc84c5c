/*
 * Keeps a static table of eighteen quests, ids 0 to 17, grouped into difficulty levels 0 to 4.
 * Start finds the PlayerData component and builds the table. After that, any code can set
 * updateQuestDictionary, and the next Update rebuilds the table and clears the flag. Each rebuild
 * reads the player's TotalQuests, so every quest's time and reward follow the player's progress at
 * that moment.
 */
using System.Collections.Generic;
using UnityEngine;

public class QuestsDictionary : MonoBehaviour
{
    /// <summary>
    /// Rebuild request checked every frame; setting it from elsewhere triggers one CreatDic on the
    /// next Update.
    /// </summary>
    public static bool updateQuestDictionary = false;
    /// <summary>
    /// Reassigned once in Start, then cleared and refilled in place by each CreatDic.
    /// </summary>
    public static Dictionary<int, QuestsClass> questList = new Dictionary<int, QuestsClass>();
    //time in seconds
    private PlayerData player;
    private QuestsClass q1;
    private int qDiff;
    private int qTime;
    private int qReward;

    private void Start()
    {
        questList = new Dictionary<int, QuestsClass>();
        player = GameObject.Find("PlayerData").GetComponent<PlayerData>();
        CreatDic();
    }

    private void Update()
    {
        if (updateQuestDictionary)
        {
            CreatDic();
            // Cleared after the rebuild so the table is built once per request rather than every
            // frame.
            updateQuestDictionary = false;
        }
    }
    /// <summary>
    /// Fills questList from scratch. It first picks one duration and one reward shared by all
    /// quests, then adds each quest with the next id and the current difficulty level.
    /// </summary>
    public void CreatDic()
    {
        // Ids restart at 0 below, so the old entries must go first or Add would throw on the
        // duplicate keys.
        questList.Clear();
        int id = 0;
        // Once TotalQuests exceeds 5, durations grow with it; at 5 or below, quests are short and
        // fixed.
        if (player.TotalQuests > 5)
        {//Scalable quests
            int aux = (int)player.TotalQuests;
            // Capping at 150 bounds the longest duration at 800 + 3433 = 4233 seconds.
            if (aux > 150)
            {
                aux = 150;
            }
            // Example: TotalQuests 6 gives 800 + (int)137.34 = 937 seconds; the cast drops the
            // fraction.
            qTime = 800 + (int)(aux * 22.89f);
            qReward = 40;
        }
        else
        {//pre defined quests(For new players)
            // 30 seconds and a reward of 25 for players at 5 quests or fewer.
            qTime = 30;
            qReward = 25;
        }

        #region easy
        // qDiff carries into each quest created until the next region changes it: 0 easy, 1
        // medium, 2 hard, 3 very hard, 4 legendary.
        qDiff = 0;
        q1 = new QuestsClass(id, "Em busca da sorte", "Procure um trevo de quatro folhas no quintal para aumentar sua sorte!", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;

        q1 = new QuestsClass(id, "Caçar pombas", "O jardim está infestado de pombas, alguém tem que fazer alguma coisas!", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;

        q1 = new QuestsClass(id, "Brincar com novelo de lã", "Tem um novelo de lã no chão da sala, será que é seguro deixar ele ali?", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;
        #endregion

        #region medium
        qDiff = 1;
        q1 = new QuestsClass(id, "Caçar rato de borracha", "Onde foi parar o ratinho de borracha?", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;

        q1 = new QuestsClass(id, "Explorar o muro", "Existe um muro bem alto em volta da casa, perfeito para explorar a vizinhança.", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;

        q1 = new QuestsClass(id, "Pedir comida", "Miar bastante e fazer cara de coitado para expressar a sua fome.", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;

        q1 = new QuestsClass(id, "Arranhar sofá", "Tem um sofá novinho esperando para você brincar.", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;
        #endregion

        #region hard
        qDiff = 2;
        q1 = new QuestsClass(id, "Arranhar cortinas", "Acabaram que comprar cortinas novas para a casa, mas elas não combinam com a parede.", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;

        q1 = new QuestsClass(id, "Rolar na grama", "A grama do quintal é tão fofinha, dá vontade de ficar deitado para sempre.", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;

        q1 = new QuestsClass(id, "Brincar com caneta laser", "Tem um ponto brilhante vermelho pela casa e ninguém consegue pegar ele.", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;

        q1 = new QuestsClass(id, "Comprar comida de gato", "Se ninguém te dá comida vá você mesmo comprar.", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;

        q1 = new QuestsClass(id, "Dormir", "Algumas vezes é necessário reservar um tempo para descansar bem.", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;
        #endregion

        #region very hard
        qDiff = 3;
        q1 = new QuestsClass(id, "Planejar dominação mundial", "Continuar bolando o plano maligno dos gatos para dominar o mundo.", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;

        q1 = new QuestsClass(id, "Passear no Bosque", "Existe um bosque bem lindo aqui perto, é um ótimo lugar para um passeio.", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;

        q1 = new QuestsClass(id, "Ficar preso na árvore", "Como que consegue subir na árvore e não conseguir descer?", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;

        q1 = new QuestsClass(id, "Brincar no aquário", "Será que ele quer brincar com os peixes ou fazer outra coisa com eles?", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;

        q1 = new QuestsClass(id, "Dormir bastante", "Não é um cochilo, é dormir muito.", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;
        #endregion

        #region legendary
        // Only one legendary quest exists, the last one, with id 17.
        qDiff = 4;
        q1 = new QuestsClass(id, "Miar a noite inteira", "Ser um gato não é uma tarefa fácil.", qTime, qReward, qDiff);
        questList.Add(q1.questId, q1);
        id++;
        #endregion
    }
}
