/*
 * Lists the files in the app's persistent data folder in a dropdown, then loads or deletes the
 * file named by the dropdown caption. Both actions rebuild the full path from that caption, and
 * loading goes through the AdmGeral component found on the object tagged Administrador.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using PelbeRex;

public class Carregar : MonoBehaviour {
    public Dropdown jogos;

    private AdmGeral atual;

	// Use this for initialization
	void Start () {
        atual = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();
        string[] lista = Directory.GetFiles(Application.persistentDataPath);
        foreach (var item in lista)
        {
            Debug.Log(item);
            if(File.Exists(item))
            {
                FileStream arquivo = File.Open(item, FileMode.Open);
                // Name holds the full path, so cutting the folder's length plus one drops the
                // folder and its separator: with a 10-character folder, the shown name starts at
                // index 11.
                jogos.options.Add(new Dropdown.OptionData(arquivo.Name.Substring(Application.persistentDataPath.Length+1)));
                arquivo.Close();
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void CarregarJogo()
    {
        // The caption must still match a name added in Start, since the path is rebuilt from it.
        atual.LoadGame(Application.persistentDataPath + "/" + jogos.captionText.text);
    }


    public void DeletarSave()
    {
        if(File.Exists(Application.persistentDataPath + "/" + jogos.captionText.text))
        {
            File.Delete(Application.persistentDataPath + "/" + jogos.captionText.text);
        }
    }
}
