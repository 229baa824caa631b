using UnityEngine;
using UnityEngine.UI;
using PelbeRex;

public class ColorirTexyos : MonoBehaviour {

	// Use this for initialization
	void Start () {
        AdmGeral atual = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();
        // Only Text components on this object are coloured, not those on its children.
        Text[] txtPintar = gameObject.GetComponents<Text>();
        
        foreach (var item in txtPintar)
        {
            item.color = atual.Minhaequipe.CorTexto;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
