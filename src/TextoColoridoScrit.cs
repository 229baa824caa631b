/*
 * Paints the player team's colours onto UI elements at start: every Text in textos gets CorTexto
 * and every Image in images gets CorFundo, taken from the AdmGeral tagged Administrador.
 */
using UnityEngine;
using PelbeRex;
using UnityEngine.UI;

public class TextoColoridoScrit : MonoBehaviour
{
    public Text[] textos;
    public Image[] images;

	// Use this for initialization
	void Start ()
    {


        AdmGeral atual = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();

        foreach (Text a in textos)
        {
            a.color = atual.Minhaequipe.CorTexto;
        }

        if (images != null)
        {
            foreach (Image a in images)
            {
                a.color = atual.Minhaequipe.CorFundo;
            }
        }
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
