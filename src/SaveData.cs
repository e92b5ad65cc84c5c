/*
 * Persists PlayerSaveData with BinaryFormatter to a single file under
 * Application.persistentDataPath. SavePlayer snapshots a live PlayerData, SavePData writes a given
 * snapshot, LoadPlayer reads it back, and DeletePlayerData removes the file.
 */
using UnityEngine;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public static class SaveData 
{
	public static string fileName = "player10.cat";

	#region Salvar dados do Personagem
	public static void SavePlayer(PlayerData player)
	{
		BinaryFormatter bf = new BinaryFormatter();
		// FileMode.Create truncates any earlier save, so each call replaces the whole file.
		FileStream stream = new FileStream(Application.persistentDataPath + "//" + fileName, FileMode.Create);

		PlayerSaveData data = new PlayerSaveData(player);

		bf.Serialize(stream, data);
		stream.Close();

		Debug.Log("Salvou");
	}
	#endregion

	#region Carregar dados do personagem
	public static PlayerSaveData LoadPlayer()
	{

		if (File.Exists(Application.persistentDataPath + "//" + fileName))
		{
			BinaryFormatter bf = new BinaryFormatter();
			using FileStream stream = new FileStream(Application.persistentDataPath + "//" + fileName, FileMode.Open);


			// The as cast yields null if the file holds another type.
			PlayerSaveData data = bf.Deserialize(stream) as PlayerSaveData;
			stream.Close();

			return data;
		}
		else
		{
			Debug.LogError("Arquivo não existe");
			// With no file, the caller gets the parameterless constructor's defaults.
			return new PlayerSaveData();
		}
	}
	#endregion

	public static void DeletePlayerData()
	{
		if (File.Exists(Application.persistentDataPath + "//" + fileName))
		{
			File.Delete(Application.persistentDataPath + "//" + fileName);
			Debug.Log("PlayerData Deletado");
		}
		else
		{
			Debug.LogError("Arquivo não existe");
		}
	}

    public static void SavePData(PlayerSaveData data)
    {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream stream = new FileStream(Application.persistentDataPath + "//" + fileName, FileMode.Create);

        bf.Serialize(stream, data);
        stream.Close();

        Debug.Log("Salvou");
    }
}
