/*
 * Fills one team card when the object wakes. It finds the AdmGeral on the object tagged
 * Administrador and takes a team from one of three divisions. It then paints every Image under
 * Time with the team's background colour and every Text with its text colour, writing name,
 * strength, squad size and balance into the Texts with matching names.
 */
using UnityEngine;
using UnityEngine.UI;
using AssemblyCSharp;

namespace PelbeRex
{
    public class EscolhaTimes : MonoBehaviour 
    {
        public GameObject Time;
        public int divisao;
        public int time;
        private AdmGeral admGeral;
		
        // Use this for initialization
        void Awake () 
        {
            admGeral = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();
            admGeral.LigaDivi1.AtualizarTabelaNome();

            Equipe myTeam = null;

            // Division 0 has no fallback. Any divisao other than 0, 1 or 2 leaves myTeam null, so
            // its first use below throws a NullReferenceException.
            if (divisao == 0)
                myTeam = admGeral.LigaDivi1.Times[time];

            if (divisao == 1)
            {
                // An empty slot gets a generated team with its id offset by 20 (by 40 in division
                // 2): time 3 gives id 23, named Time B3, with strength 70.
                if (admGeral.LigaDivi2.Times[time] != null)
                    myTeam = admGeral.LigaDivi2.Times[time];
                else
                    myTeam = new PelbeRex.EquipeTeste(time + 20, "Time B" + time, 70);
            }

            if (divisao == 2)
            {
                if (admGeral.LigaDivi3.Times[time] != null)
                    myTeam = admGeral.LigaDivi3.Times[time];
                else
                    myTeam = new PelbeRex.EquipeTeste(time + 40, "Time C" + time, 30);
            }

            Image[] images = Time.GetComponentsInChildren<Image>();
            Text[] texts = Time.GetComponentsInChildren<Text>();
            Toggle toggle = Time.GetComponentInChildren<Toggle>();

            toggle.name = myTeam.Nome;

            // GetComponentsInChildren also returns components on Time itself, so an Image on Time
            // is coloured as well.
            foreach (Image image in images)
                image.color = myTeam.CorFundo;

            foreach (Text text in texts)
            {
                text.color = myTeam.CorTexto;
                // Texts whose name matches none of the four keep their text and only take the
                // colour. The C format shows saldoDisponivel with the current culture's currency
                // symbol and separators.
                if (text.name == "txNomeTime")
                    text.text = myTeam.Nome;
                else if (text.name == "txForça")
                    text.text = myTeam.forca.ToString();
                else if (text.name == "txJogadores")
                    text.text = myTeam.Jogadores.Count.ToString();
                else if (text.name == "txDinheiro")
                    text.text = myTeam.saldoDisponivel.ToString("C");
            }
        }
	
        // Update is called once per frame
        void Update () 
        {
        }
    }
}
