using UnityEngine;

/// <summary>
/// Static definition of one adventure type.
/// </summary>
public class QuestsClass {

    // Dados de cada Aventura

    public int questId;             // ID da Aventura
    public string questTitle;       // Titulo da Aventura
    public string questDescription; // Descrição da aventura
    public int questTime;           // Tempo da Aventura
    public int questReward;         // Recompensa da Aventura
    public int questDiff;           // Dificuldade da Aventura

	public QuestsClass() {

	}

    public QuestsClass(int questId, string questTitle, string questDescription, int questTime, int questReward, int questDiff) {
        this.questId = questId;
        this.questTitle = questTitle;
        this.questDescription = questDescription;
        this.questTime = questTime;
        this.questReward = questReward;
        this.questDiff = questDiff;
    }

}
