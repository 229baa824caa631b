/*
 * Builds one token per player of the managed team and lets a single touch select tokens over
 * frames. Start clones the first titulares prefab for each player, paints it with the team colors,
 * labels it with a position letter, name and strength, and places it on the squad frame with the
 * same index inside the scroll view. Update only acts while exactly one finger is down. When a
 * touch begins, a 2D raycast records the object hit and turns dragging on. It then resets every
 * starter frame to white and marks in red the first one within 45 units of the touch, which
 * becomes frameAlvo.
 */
using UnityEngine;
using UnityEngine.UI;

public class DefinirTime : MonoBehaviour {


    public GameObject[] framesTitulares;
    public GameObject[] titulares;
    public GameObject[] framesElenco;
    public ScrollRect canvas;
     
    private GameObject elencoAlvo;
    private GameObject titularAlvo;
    private GameObject frameAlvo;
    private float distance;
    private bool dragging = false;
    private Vector3 offset;
    private Transform toDrag;
    private PelbeRex.AdmGeral admGeral;
 
    void Start()
    {
        admGeral = GameObject.FindGameObjectWithTag("Administrador").GetComponent<PelbeRex.AdmGeral>();
        int count = 0;
        foreach (var jogador in admGeral.Minhaequipe.Jogadores)
        {
            string rotulo = string.Empty;
            // The first titulares entry serves as the prefab for every token.
            GameObject ficha = Instantiate(titulares[0]);
            ficha.GetComponentInChildren<Image>().color = admGeral.Minhaequipe.CorTexto;
            ficha.GetComponentInChildren<Text>().color = admGeral.Minhaequipe.CorFundo;
            ficha.GetComponentInChildren<Outline>().effectColor = admGeral.Minhaequipe.CorTexto;
            if (jogador.posicao == PelbeRex.Jogador.Posicao.Goleiro)
            {
                rotulo = "(G) ";
                // Goalkeeper tokens swap to the background color, so they read inverted against
                // the others.
                ficha.GetComponentInChildren<Image>().color = admGeral.Minhaequipe.CorFundo;
            }
            else if (jogador.posicao == PelbeRex.Jogador.Posicao.Zagueiro)
            {
                rotulo = "(Z) ";
            }
            else if (jogador.posicao == PelbeRex.Jogador.Posicao.Lateral)
            {
                rotulo = "(L) ";
            }
            else if (jogador.posicao == PelbeRex.Jogador.Posicao.Meia)
            {
                rotulo = "(M) ";
            }
            else if (jogador.posicao == PelbeRex.Jogador.Posicao.Atacante)
            {
                rotulo = "(A) ";
            }
            rotulo += jogador.Nome + " " + jogador.Forca;
            // Only the first 31 tokens get a target transform, but the next position line indexes
            // framesElenco for every player, so it needs at least as many entries as the squad has
            // players.
            if (count < 31)
            {
                ficha.GetComponentInChildren<InfoJogador>().transformAlvo = framesElenco[count].transform;
            }
            ficha.GetComponentInChildren<InfoJogador>().drag = false;
            ficha.transform.position = framesElenco[count].transform.position;

            // Setting parent keeps the world position just assigned; the scale is then reset to 1
            // in the canvas's space.
            ficha.transform.parent = canvas.transform;
            ficha.transform.localScale = new Vector3(1f, 1f, 1f);
            ficha.GetComponentInChildren<Text>().text = rotulo;
            count++;
        }
    }

    void OnGUI()
    {
    }

    void Update()
    {
        // Zero fingers or a multi-touch both end any drag.
        if (Input.touchCount != 1)
        {
            dragging = false;
            return;
        }

        Touch touch = Input.touches[0];
        Vector2 pos = touch.position;
        // The touch's screen position is used directly as a 2D point, with the ray cast downward.
        RaycastHit2D touchRay = Physics2D.Raycast(pos, -Vector2.up);
        if (touch.phase == TouchPhase.Began)
        {
            foreach (var item in titulares)
            {
                // The body does not otherwise use item, so with a hit and non-null entries the
                // same steps repeat once per entry until a null one stops the loop.
                if (!touchRay || !item)
                {
                    break;
                }
                titularAlvo = touchRay.transform.gameObject;
                // Vertical gap between the hit point and this object, stored for the drag.
                distance = Mathf.Abs(touchRay.point.y - transform.position.y);
                dragging = true;
                foreach (var frame in framesTitulares)
                {
                    frame.GetComponentInChildren<Image>().color = Color.white;
                }
                foreach (var frame in framesTitulares)
                {
                    Vector2 posicaoFrame = frame.transform.position;
                    // Frames are checked in array order and the first within 45 units wins; later
                    // frames stay white.
                    if (Mathf.Abs(Vector2.Distance(posicaoFrame, pos)) < 45)
                    {
                        frame.GetComponentInChildren<Image>().color = Color.red;
                        frameAlvo = frame;
                        break;
                    }
                }
            }
        }
    }
}
