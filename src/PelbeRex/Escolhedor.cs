/*
 * Lets the player browse three leagues and pick a club. Awake caches three league animators, the
 * AdmGeral object and every object tagged "Lista". Start and the two navigation methods call
 * AtualizaTela so that the heading and arrows match atual. SerieB and SerieC move atual one step
 * while firing paired animator triggers. Selecionar finds the club named by the checked toggle,
 * stores it in Minhaequipe and loads "Time1".
 */
using UnityEngine;
using UnityEngine.UI;

namespace PelbeRex {
    public class Escolhedor : MonoBehaviour {

        public Text treinador;
        public Text campeonato;
        public GameObject pDireita;
        public GameObject pEsquerda;

        /// <summary>
        /// Index of the league on screen, from 0 to 2; any other value makes AtualizaTela change
        /// nothing.
        /// </summary>
        public int atual;
        /// <summary>
        /// Filled once in Awake, so toggles tagged "Lista" that are created later are never scaled
        /// or checked.
        /// </summary>
        private GameObject[] togs;

        private AdmGeral admGeral;
        private Animator serieC;
        private Animator serieB;
        private Animator serieA;

        /// <summary>
        /// The lookups run in Awake so that Start can read admGeral; a tag with no object makes its
        /// GetComponent call throw a NullReferenceException.
        /// </summary>
        void Awake() {
            serieC = GameObject.FindGameObjectWithTag("AnimSerieC").GetComponent<Animator>();
            serieB = GameObject.FindGameObjectWithTag("AnimSerieB").GetComponent<Animator>();
            serieA = GameObject.FindGameObjectWithTag("AnimSerieA").GetComponent<Animator>();
            admGeral = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();
            togs = GameObject.FindGameObjectsWithTag("Lista");
        }

        void Start() {
            treinador.text = admGeral.Treinado.Nome;
            AtualizaTela();
        }

        void Update() {
            // Only a one-finger touch is handled; with no touch or with several, the toggles keep
            // their last scale.
            if(Input.touchCount == 1) {
                Touch touch = Input.touches[0];
                Vector2 touchPos = touch.position;

                foreach(GameObject tog in togs) {
                    tog.transform.localScale = new Vector3(1f, 1f, 1f);

                    Vector2 posicaoTog = tog.transform.position;

                    // A toggle within 25 units of the touch is drawn at double width and height.
                    if (Mathf.Abs(Vector2.Distance(posicaoTog, touchPos)) < 25) {
                        tog.transform.localScale = new Vector3(2f, 2f, 1f);
                    } else {
                        tog.transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                }
            }
        }

        public void Selecionar() {
            foreach (GameObject toggle in togs) {
                if (toggle.GetComponent<Toggle>().isOn) {
                    for (int i = 0; i < admGeral.LigaDivi1.Times.Count; i++) {
                        // Toggles are matched by GameObject name, so each name must equal a team's
                        // Nome exactly.
                        if (toggle.name == admGeral.LigaDivi1.Times[i].Nome) {
                            admGeral.Minhaequipe = admGeral.LigaDivi1.Times[i];
                            Application.LoadLevel("Time1");
                            break;
                        }
                    }

                    for (int i = 0; i < admGeral.LigaDivi2.Times.Count; i++) {
                        if (toggle.name == admGeral.LigaDivi2.Times[i].Nome) {
                            admGeral.Minhaequipe = admGeral.LigaDivi2.Times[i];
                            Application.LoadLevel("Time1");
                            break;
                        }
                    }

                    for (int i = 0; i < admGeral.LigaDivi3.Times.Count; i++) {
                        if (toggle.name == admGeral.LigaDivi3.Times[i].Nome) {
                            admGeral.Minhaequipe = admGeral.LigaDivi3.Times[i];
                            Application.LoadLevel("Time1");
                            break;
                        }
                    }
                }
            }
        }

        //0 = SerieA, 1 = SerieB, 2 = SerieC
        public void SerieB() {
            // Steps toward index 0, from 1 to 0 or from 2 to 1; at 0 only the refresh runs.
            if (atual == 1) {
                serieB.SetTrigger("SerieBOffE");
                serieA.SetTrigger("SerieAOn");
                atual = 0;
            } else if (atual == 2) {
                serieC.SetTrigger("SerieCoff");
                serieB.SetTrigger("SerieBOn");
                atual = 1;
            }
            AtualizaTela();
        }

        public void SerieC() {
            // Steps toward index 2; for example, from 0 to 1 it fires SerieAOff and SerieBOnE; at
            // 2 only the refresh runs.
            if (atual == 1) {
                serieC.SetTrigger("SerieCOn");
                serieB.SetTrigger("SerieBOffD");
                atual = 2;
            } else if (atual == 0) {
                serieA.SetTrigger("SerieAOff");
                serieB.SetTrigger("SerieBOnE");
                atual = 1;
            }
            AtualizaTela();
        }

        private void AtualizaTela() {
            // At the ends one arrow is hidden: pDireita at 0 and pEsquerda at 2; at 1 both show.
            if (atual == 0) {
                campeonato.text = admGeral.LigaDivi1.Nome;
                pDireita.SetActive(false);
                pEsquerda.SetActive(true);
            }
            if (atual == 1) {
                campeonato.text = admGeral.LigaDivi2.Nome;
                pDireita.SetActive(true);
                pEsquerda.SetActive(true);
            }
            if (atual == 2) {
                campeonato.text = admGeral.LigaDivi3.Nome;
                pDireita.SetActive(true);
                pEsquerda.SetActive(false);
            }
        }
    }
}
