/*
 * Fills a competition-table screen from game state held by the AdmGeral component on the object
 * tagged "Administrador". Awake loads six competition names into the dropdown ddCamps, selects the
 * first league by writing its name into the caption, and draws it through MostraTabela.
 * MostraTabela matches the caption text against those names and uses DesativarTudo to hide the
 * four panels. It then shows the matching panel and asks the competition objects to refresh before
 * copying each team's name, colors and counters into UI objects found by name. For the two cups,
 * the competition's Rodada value decides how much of the bracket is drawn.
 */
using UnityEngine;
using PelbeRex;
using UnityEngine.UI;

/// <summary>
/// Holds no table data of its own. Every value shown is read from admgeral when MostraTabela runs,
/// so calling it again redraws from the current state.
/// </summary>
public class TabelaCalendario : MonoBehaviour
{
    /// <summary>
    /// Set once in Awake by tag lookup. If no object carries the "Administrador" tag,
    /// FindGameObjectWithTag gives null and the GetComponent call throws, so Awake stops before the
    /// dropdown is filled.
    /// </summary>
    private AdmGeral admgeral;

    /// <summary>
    /// MostraTabela compares this dropdown's caption text, not its selected index, against
    /// competition names, so a choice is found by name.
    /// </summary>
    public Dropdown ddCamps;

    /// <summary>
    /// Panel shared by all three league divisions. Awake shows it before the first MostraTabela
    /// call.
    /// </summary>
    public GameObject tabelaBR;
    /// <summary>
    /// Panel shown for admgeral.Taça. Its bracket slots are named 32avos, 16avos, Oitavas, Quartas,
    /// Semi and Final, each followed by a number, plus Campeao, ViceCampeao and Terceiro.
    /// </summary>
    public GameObject tabelaCBD;
    /// <summary>
    /// Panel shown for admgeral.CopaContinental. It holds a 16-row group table plus knockout slots
    /// such as Quartas1-1 and Final1.
    /// </summary>
    public GameObject tabelaLibertadores;
    /// <summary>
    /// Panel shown for admgeral.CopaMundial. MostraTabela only toggles it and writes nothing into
    /// it.
    /// </summary>
    public GameObject tabelaMundial;

    void Awake()
    {
        admgeral = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();

        // Clearing first keeps options set in the editor out of the list. The six names added next
        // get indices 0 to 5 in this order: LigaDivi1, LigaDivi2, LigaDivi3, Taça,
        // CopaContinental, CopaMundial.
        ddCamps.options.Clear();

        ddCamps.options.Add(new Dropdown.OptionData(admgeral.LigaDivi1.Nome));
        ddCamps.options.Add(new Dropdown.OptionData(admgeral.LigaDivi2.Nome));
        ddCamps.options.Add(new Dropdown.OptionData(admgeral.LigaDivi3.Nome));
        ddCamps.options.Add(new Dropdown.OptionData(admgeral.Taça.Nome));
        ddCamps.options.Add(new Dropdown.OptionData(admgeral.CopaContinental.Nome));
        // Every competition read here must already exist on admgeral when Awake runs. A null one
        // would throw on its Nome.
        ddCamps.options.Add(new Dropdown.OptionData(admgeral.CopaMundial.Nome));

        // Hiding everything and then showing tabelaBR makes the league panel active before
        // MostraTabela searches for its objects by name.
        DesativarTudo();
        tabelaBR.SetActive(true);

        // Writing the caption directly is what makes MostraTabela choose LigaDivi1 on the next
        // call. The dropdown's value index is not changed here.
        ddCamps.captionText.text = admgeral.LigaDivi1.Nome;

        // Draws the LigaDivi1 table at once, without waiting for a dropdown change.
        MostraTabela();

    }

    /// <summary>
    /// Hides the four panels of this screen. Each branch calls this before showing its own
    /// panel, so only one table is visible.
    /// </summary>
    void DesativarTudo()
    {
        tabelaBR.SetActive(false);
        tabelaCBD.SetActive(false);
        tabelaLibertadores.SetActive(false);
        tabelaMundial.SetActive(false);
    }

    /// <summary>
    /// Chooses a branch by comparing the caption text with each competition's Nome in a fixed
    /// order: the three leagues, then CopaContinental, then Taça, then CopaMundial. If two
    /// competitions share a name, the earlier branch wins. If the caption matches none, nothing is
    /// hidden or shown and the screen stays as it was. It is public and takes no arguments, reading
    /// the choice from ddCamps each time. A UI name that GameObject.Find does not locate returns
    /// null, and the GetComponent call after it throws, stopping the rest of the redraw.
    /// </summary>
    public void MostraTabela()
    {
        if (ddCamps.captionText.text == admgeral.LigaDivi1.Nome || ddCamps.captionText.text == admgeral.LigaDivi2.Nome || ddCamps.captionText.text == admgeral.LigaDivi3.Nome)
        {
            // Hiding all panels and showing tabelaBR before any lookup matters because
            // GameObject.Find only returns active objects. With the other panels hidden, names
            // such as TabelaTime1 are searched while this panel is the one shown.
            DesativarTudo();
            tabelaBR.SetActive(true);
            // Starts from LigaDivi1 and switches only when the caption equals the LigaDivi2 or
            // LigaDivi3 Nome. For example, a caption equal to LigaDivi2.Nome sets camp to
            // LigaDivi2. If LigaDivi1 and LigaDivi2 had the same name, the else-if order would
            // pick LigaDivi2.
            Campeonato camp = admgeral.LigaDivi1;
            if (ddCamps.captionText.text == admgeral.LigaDivi2.Nome)
            {
                camp = admgeral.LigaDivi2;
            }
            else if (ddCamps.captionText.text == admgeral.LigaDivi3.Nome)
            {
                camp = admgeral.LigaDivi3;
            }


            // Atualizar tabela
            camp.AtualizarTabela();

            // Row i, from 1 to 20, shows camp.Times[i - 1], so the rows follow the order
            // camp.Times has after the AtualizarTabela call above. camp.Times must hold at least
            // 20 teams, and any team past the twentieth is not shown. For row 7 the loop reads
            // camp.Times[6] and writes to TabelaTime7 and cells such as TabelaTime7Ponto.
            for (int i = 1; i <= 20; i++)
            {
                {
                    // Every cell of a row gets the team's CorFundo as background and CorTexto as
                    // text color, so the whole row is painted in that team's colors.
                    GameObject.Find("TabelaTime" + i.ToString()).GetComponent<Image>().color = camp.Times[i - 1].CorFundo;
                    GameObject.Find("TabelaTime" + i.ToString()).GetComponentInChildren<Text>().color = camp.Times[i - 1].CorTexto;
                    GameObject.Find("TabelaTime" + i.ToString()).GetComponentInChildren<Text>().text = camp.Times[i - 1].Nome;

                    // Cell suffixes do not follow column order. Ponto takes pontosBrasileirao,
                    // Pontos (3) vitoriasBrasileirao, Pontos (4) empatesBrasileirao, Pontos (7)
                    // derrotasBrasileirao, Pontos (1) saldoGolsBrasileirao, Pontos (8)
                    // golsBrasileirao, Pontos (9) golsContraBrasileirao and Pontos (6)
                    // porcentagemBrasileirao.
                    GameObject.Find("TabelaTime" + i.ToString() + "Ponto").GetComponent<Image>().color = camp.Times[i - 1].CorFundo;
                    GameObject.Find("TabelaTime" + i.ToString() + "Ponto").GetComponentInChildren<Text>().color = camp.Times[i - 1].CorTexto;
                    GameObject.Find("TabelaTime" + i.ToString() + "Ponto").GetComponentInChildren<Text>().text = camp.Times[i - 1].pontosBrasileirao.ToString();

                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (3)").GetComponent<Image>().color = camp.Times[i - 1].CorFundo;
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (3)").GetComponentInChildren<Text>().color = camp.Times[i - 1].CorTexto;
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (3)").GetComponentInChildren<Text>().text = camp.Times[i - 1].vitoriasBrasileirao.ToString();

                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (4)").GetComponent<Image>().color = camp.Times[i - 1].CorFundo;
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (4)").GetComponentInChildren<Text>().color = camp.Times[i - 1].CorTexto;
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (4)").GetComponentInChildren<Text>().text = camp.Times[i - 1].empatesBrasileirao.ToString();

                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (7)").GetComponent<Image>().color = camp.Times[i - 1].CorFundo;
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (7)").GetComponentInChildren<Text>().color = camp.Times[i - 1].CorTexto;
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (7)").GetComponentInChildren<Text>().text = camp.Times[i - 1].derrotasBrasileirao.ToString();

                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (1)").GetComponent<Image>().color = camp.Times[i - 1].CorFundo;
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (1)").GetComponentInChildren<Text>().color = camp.Times[i - 1].CorTexto;
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (1)").GetComponentInChildren<Text>().text = camp.Times[i - 1].saldoGolsBrasileirao.ToString();

                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (8)").GetComponent<Image>().color = camp.Times[i - 1].CorFundo;
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (8)").GetComponentInChildren<Text>().color = camp.Times[i - 1].CorTexto;
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (8)").GetComponentInChildren<Text>().text = camp.Times[i - 1].golsBrasileirao.ToString();

                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (9)").GetComponent<Image>().color = camp.Times[i - 1].CorFundo;
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (9)").GetComponentInChildren<Text>().color = camp.Times[i - 1].CorTexto;
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (9)").GetComponentInChildren<Text>().text = camp.Times[i - 1].golsContraBrasileirao.ToString();

                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (6)").GetComponent<Image>().color = camp.Times[i - 1].CorFundo;
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (6)").GetComponentInChildren<Text>().color = camp.Times[i - 1].CorTexto;
                    // The "0.#" format gives at most one decimal. For example, 45.67 shows as
                    // "45.7", 100 shows as "100", and 0 shows as "0".
                    GameObject.Find("TabelaTime" + i.ToString() + "Pontos (6)").GetComponentInChildren<Text>().text = camp.Times[i - 1].porcentagemBrasileirao.ToString("0.#");
                }
            }

        }
        else if (ddCamps.captionText.text == admgeral.CopaContinental.Nome)
        {
            // The cup panel is shown before its lookups for the same reason as in the league
            // branch. Names like Final1, Semi1, Quartas and Campeao are also searched in the Taça
            // branch, so only one cup panel may be active at a time.
            DesativarTudo();
            tabelaLibertadores.SetActive(true);
            // Rodada decides which stages are refreshed and drawn. Groups are refreshed only up to
            // round 6 and quarter-finals from round 6 on, so round 6 does both. Each later stage
            // adds to the earlier ones. For example, rodada 3 refreshes only the groups, rodada 9
            // draws quarter-finals and semi-finals, and rodada 12 draws everything up to the
            // podium. Stages not yet reached are not written, so their slots keep the text and
            // colors they already had.
            int rodada = admgeral.CopaContinental.Rodada;
            if (rodada <= 6)
            {
                // The groups are refreshed by fixed index, so grupos must hold at least four
                // entries.
                admgeral.CopaContinental.grupos[0].AtualizarTabelaLibertadoresGrupo();
                admgeral.CopaContinental.grupos[1].AtualizarTabelaLibertadoresGrupo();
                admgeral.CopaContinental.grupos[2].AtualizarTabelaLibertadoresGrupo();
                admgeral.CopaContinental.grupos[3].AtualizarTabelaLibertadoresGrupo();
            }
            if (rodada >= 6)
            {
                admgeral.CopaContinental.quartas[0].AtualizarTabelaLibertadoresQuartas();
                admgeral.CopaContinental.quartas[1].AtualizarTabelaLibertadoresQuartas();
                admgeral.CopaContinental.quartas[2].AtualizarTabelaLibertadoresQuartas();
                admgeral.CopaContinental.quartas[3].AtualizarTabelaLibertadoresQuartas();

                // Tie i, from 0 to 3, fills slots Quartas1-(i+1) and Quartas2-(i+1) with its
                // Times[0] and Times[1], using NomeCurto. For i = 2 these are Quartas1-3 and
                // Quartas2-3.
                for (int i = 0; i <= 3; i++)
                {
                    GameObject go = GameObject.Find("Quartas1-" + (i + 1).ToString());
                    go.GetComponent<Image>().color = admgeral.CopaContinental.quartas[i].Times[0].CorFundo;
                    go.GetComponentInChildren<Text>().text = admgeral.CopaContinental.quartas[i].Times[0].NomeCurto;
                    go.GetComponentInChildren<Text>().color = admgeral.CopaContinental.quartas[i].Times[0].CorTexto;
                    go = GameObject.Find("Quartas2-" + (i + 1).ToString());
                    go.GetComponent<Image>().color = admgeral.CopaContinental.quartas[i].Times[1].CorFundo;
                    go.GetComponentInChildren<Text>().text = admgeral.CopaContinental.quartas[i].Times[1].NomeCurto;
                    go.GetComponentInChildren<Text>().color = admgeral.CopaContinental.quartas[i].Times[1].CorTexto;
                }
            }
            if (rodada >= 8)
            {
                admgeral.CopaContinental.semifinais[0].AtualizarTabelaLibertadoresSemi();
                admgeral.CopaContinental.semifinais[1].AtualizarTabelaLibertadoresSemi();

                // Same pattern for the two semi-final ties, filling Semi1-1, Semi2-1, Semi1-2 and
                // Semi2-2.
                for (int i = 0; i <= 1; i++)
                {
                    GameObject go = GameObject.Find("Semi1-" + (i + 1).ToString());
                    go.GetComponent<Image>().color = admgeral.CopaContinental.semifinais[i].Times[0].CorFundo;
                    go.GetComponentInChildren<Text>().text = admgeral.CopaContinental.semifinais[i].Times[0].NomeCurto;
                    go.GetComponentInChildren<Text>().color = admgeral.CopaContinental.semifinais[i].Times[0].CorTexto;
                    go = GameObject.Find("Semi2-" + (i + 1).ToString());
                    go.GetComponent<Image>().color = admgeral.CopaContinental.semifinais[i].Times[1].CorFundo;
                    go.GetComponentInChildren<Text>().text = admgeral.CopaContinental.semifinais[i].Times[1].NomeCurto;
                    go.GetComponentInChildren<Text>().color = admgeral.CopaContinental.semifinais[i].Times[1].CorTexto;
                }
            }
            if (rodada >= 10)
            {
                // Only finais[0] is refreshed here, but the loop below also reads finais[1], so
                // finais needs at least two entries with two teams each.
                admgeral.CopaContinental.finais[0].AtualizarTabelaLibertadoresFinal();

                // The loop runs once with i = 0. Final1 and Final2 take the two teams of
                // finais[0], and Final3 and Final4 take the two teams of finais[1].
                for (int i = 0; i <= 0; i++)
                {
                    GameObject go = GameObject.Find("Final" + (i + 1).ToString());
                    go.GetComponent<Image>().color = admgeral.CopaContinental.finais[i].Times[0].CorFundo;
                    go.GetComponentInChildren<Text>().text = admgeral.CopaContinental.finais[i].Times[0].NomeCurto;
                    go.GetComponentInChildren<Text>().color = admgeral.CopaContinental.finais[i].Times[0].CorTexto;
                    go = GameObject.Find("Final" + (i + 2).ToString());
                    go.GetComponent<Image>().color = admgeral.CopaContinental.finais[i].Times[1].CorFundo;
                    go.GetComponentInChildren<Text>().text = admgeral.CopaContinental.finais[i].Times[1].NomeCurto;
                    go.GetComponentInChildren<Text>().color = admgeral.CopaContinental.finais[i].Times[1].CorTexto;
                    go = GameObject.Find("Final" + (i + 3).ToString());
                    go.GetComponent<Image>().color = admgeral.CopaContinental.finais[i + 1].Times[0].CorFundo;
                    go.GetComponentInChildren<Text>().text = admgeral.CopaContinental.finais[i + 1].Times[0].NomeCurto;
                    go.GetComponentInChildren<Text>().color = admgeral.CopaContinental.finais[i + 1].Times[0].CorTexto;
                    go = GameObject.Find("Final" + (i + 4).ToString());
                    go.GetComponent<Image>().color = admgeral.CopaContinental.finais[i + 1].Times[1].CorFundo;
                    go.GetComponentInChildren<Text>().text = admgeral.CopaContinental.finais[i + 1].Times[1].NomeCurto;
                    go.GetComponentInChildren<Text>().color = admgeral.CopaContinental.finais[i + 1].Times[1].CorTexto;
                }
            }
            if (rodada >= 12)
            {
                // Campeao and ViceCampeao take Times[0] and Times[1] of finais[0], and Terceiro
                // takes Times[0] of finais[1]. The code only reads positions, so the order these
                // refresh calls leave in Times decides who is shown where.
                admgeral.CopaContinental.finais[0].AtualizarTabelaLibertadoresCampeao();

                for (int i = 0; i <= 0; i++)
                {
                    GameObject go = GameObject.Find("Campeao");
                    go.GetComponent<Image>().color = admgeral.CopaContinental.finais[i].Times[0].CorFundo;
                    go.GetComponentInChildren<Text>().text = admgeral.CopaContinental.finais[i].Times[0].NomeCurto;
                    go.GetComponentInChildren<Text>().color = admgeral.CopaContinental.finais[i].Times[0].CorTexto;
                    go = GameObject.Find("ViceCampeao");
                    go.GetComponent<Image>().color = admgeral.CopaContinental.finais[i].Times[1].CorFundo;
                    go.GetComponentInChildren<Text>().text = admgeral.CopaContinental.finais[i].Times[1].NomeCurto;
                    go.GetComponentInChildren<Text>().color = admgeral.CopaContinental.finais[i].Times[1].CorTexto;
                    go = GameObject.Find("Terceiro");
                    go.GetComponent<Image>().color = admgeral.CopaContinental.finais[i + 1].Times[0].CorFundo;
                    go.GetComponentInChildren<Text>().text = admgeral.CopaContinental.finais[i + 1].Times[0].NomeCurto;
                    go.GetComponentInChildren<Text>().color = admgeral.CopaContinental.finais[i + 1].Times[0].CorTexto;
                }
            }

            // The group grid is written on every call, whatever the round, and after the knockout
            // slots. Group i and position y, each from 0 to 3, go to row i * 4 + 1 + y, giving
            // rows 1 to 16. For example, the third team of group 2 (i = 2, y = 2) lands in
            // TabelaTime11.
            for (int i = 0; i <= 3; i++)
            {
                for (int y = 0; y <= 3; y++)
                {
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString()).GetComponent<Image>().color = admgeral.CopaContinental.grupos[i].Times[y].CorFundo;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString()).GetComponentInChildren<Text>().color = admgeral.CopaContinental.grupos[i].Times[y].CorTexto;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString()).GetComponentInChildren<Text>().text = admgeral.CopaContinental.grupos[i].Times[y].Nome;

                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Ponto").GetComponent<Image>().color = admgeral.CopaContinental.grupos[i].Times[y].CorFundo;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Ponto").GetComponentInChildren<Text>().color = admgeral.CopaContinental.grupos[i].Times[y].CorTexto;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Ponto").GetComponentInChildren<Text>().text = admgeral.CopaContinental.grupos[i].Times[y].pontosLibertadoresGrupo.ToString();

                    // Suffixes here map differently from the league panel. Ponto takes pontos,
                    // Vitoria vitorias, Empate empates, Pontos (4) derrotas, Pontos (1) saldoGols,
                    // Pontos (5) gols, Pontos (7) golsContra and Pontos (6) porcentagem, all with
                    // the LibertadoresGrupo ending. So Pontos (4) and Pontos (7) hold different
                    // counters than in tabelaBR.
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Vitoria").GetComponent<Image>().color = admgeral.CopaContinental.grupos[i].Times[y].CorFundo;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Vitoria").GetComponentInChildren<Text>().color = admgeral.CopaContinental.grupos[i].Times[y].CorTexto;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Vitoria").GetComponentInChildren<Text>().text = admgeral.CopaContinental.grupos[i].Times[y].vitoriasLibertadoresGrupo.ToString();

                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Empate").GetComponent<Image>().color = admgeral.CopaContinental.grupos[i].Times[y].CorFundo;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Empate").GetComponentInChildren<Text>().color = admgeral.CopaContinental.grupos[i].Times[y].CorTexto;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Empate").GetComponentInChildren<Text>().text = admgeral.CopaContinental.grupos[i].Times[y].empatesLibertadoresGrupo.ToString();

                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (4)").GetComponent<Image>().color = admgeral.CopaContinental.grupos[i].Times[y].CorFundo;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (4)").GetComponentInChildren<Text>().color = admgeral.CopaContinental.grupos[i].Times[y].CorTexto;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (4)").GetComponentInChildren<Text>().text = admgeral.CopaContinental.grupos[i].Times[y].derrotasLibertadoresGrupo.ToString();

                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (1)").GetComponent<Image>().color = admgeral.CopaContinental.grupos[i].Times[y].CorFundo;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (1)").GetComponentInChildren<Text>().color = admgeral.CopaContinental.grupos[i].Times[y].CorTexto;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (1)").GetComponentInChildren<Text>().text = admgeral.CopaContinental.grupos[i].Times[y].saldoGolsLibertadoresGrupo.ToString();

                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (5)").GetComponent<Image>().color = admgeral.CopaContinental.grupos[i].Times[y].CorFundo;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (5)").GetComponentInChildren<Text>().color = admgeral.CopaContinental.grupos[i].Times[y].CorTexto;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (5)").GetComponentInChildren<Text>().text = admgeral.CopaContinental.grupos[i].Times[y].golsLibertadoresGrupo.ToString();

                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (7)").GetComponent<Image>().color = admgeral.CopaContinental.grupos[i].Times[y].CorFundo;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (7)").GetComponentInChildren<Text>().color = admgeral.CopaContinental.grupos[i].Times[y].CorTexto;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (7)").GetComponentInChildren<Text>().text = admgeral.CopaContinental.grupos[i].Times[y].golsContraLibertadoresGrupo.ToString();

                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (6)").GetComponent<Image>().color = admgeral.CopaContinental.grupos[i].Times[y].CorFundo;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (6)").GetComponentInChildren<Text>().color = admgeral.CopaContinental.grupos[i].Times[y].CorTexto;
                    GameObject.Find("TabelaTime" + (i * 4 + 1 + y).ToString() + "Pontos (6)").GetComponentInChildren<Text>().text = admgeral.CopaContinental.grupos[i].Times[y].porcentagemLibertadoresGrupo.ToString("0.#");
                }
            }
        }
        else if (ddCamps.captionText.text == admgeral.Taça.Nome)
        {
            // Shown before its lookups for the same reason as the other branches. The bracket slot
            // names below are searched while only this panel is active.
            DesativarTudo();
            tabelaCBD.SetActive(true);
            // The first round is drawn on every call. Later stages are gated by Rodada at 2, 4, 6,
            // 8, 10 and 12. For example, rodada 7 draws the 32avos, 16avos, Oitavas and Quartas
            // slots, and rodada 9 adds the semi-finals. Stages not yet reached keep whatever their
            // slots already showed.
            int rodada = admgeral.Taça.Rodada;

            // The 32 first-round ties are split over two loops with the same body, 0 to 15 and 16
            // to 31. Tie i fills slots 32avos(1 + 2i) and 32avos(2 + 2i) with Times[0] and
            // Times[1]. So i = 0 gives 32avos1 and 32avos2, and i = 31 gives 32avos63 and
            // 32avos64. grupos therefore needs 32 entries, each with two teams.
            for (int i = 0; i <= 15; i++)
            {
                admgeral.Taça.grupos[i].AtualizarTabelaCDB32Avos();

                Equipe eqA = admgeral.Taça.grupos[i].Times[0];
                Equipe eqB = admgeral.Taça.grupos[i].Times[1];

                GameObject go = GameObject.Find("32avos" + (1 + 2 * i).ToString());
                go.GetComponent<Image>().color = eqA.CorFundo;
                // The bold style is set on every write in this branch. The Libertadores branch
                // leaves font style as it is.
                go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                go.GetComponentInChildren<Text>().text = eqA.Nome;
                go.GetComponentInChildren<Text>().color = eqA.CorTexto;
                go = GameObject.Find("32avos" + (2 + 2 * i).ToString());
                go.GetComponent<Image>().color = eqB.CorFundo;
                go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                go.GetComponentInChildren<Text>().text = eqB.Nome;
                go.GetComponentInChildren<Text>().color = eqB.CorTexto;
            }
            // Second half of the first round, with the same slot formula continuing from 32avos33.
            for (int i = 16; i <= 31; i++)
            {
                admgeral.Taça.grupos[i].AtualizarTabelaCDB32Avos();

                Equipe eqA = admgeral.Taça.grupos[i].Times[0];
                Equipe eqB = admgeral.Taça.grupos[i].Times[1];

                GameObject go = GameObject.Find("32avos" + (1 + 2 * i).ToString());
                go.GetComponent<Image>().color = eqA.CorFundo;
                go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                go.GetComponentInChildren<Text>().text = eqA.Nome;
                go.GetComponentInChildren<Text>().color = eqA.CorTexto;
                go = GameObject.Find("32avos" + (2 + 2 * i).ToString());
                go.GetComponent<Image>().color = eqB.CorFundo;
                go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                go.GetComponentInChildren<Text>().text = eqB.Nome;
                go.GetComponentInChildren<Text>().color = eqB.CorTexto;
            }
            if (rodada >= 2)
            {
                // Each pass calls AtualizarTabelaCDB16Avos on grupos[i], then reads the two teams
                // of avos16[i]. The 16 ties fill slots 16avos1 to 16avos32; for example, i = 8
                // gives 16avos17 and 16avos18.
                for (int i = 0; i <= 7; i++)
                {
                    admgeral.Taça.grupos[i].AtualizarTabelaCDB16Avos();

                    Equipe eqA = admgeral.Taça.avos16[i].Times[0];
                    Equipe eqB = admgeral.Taça.avos16[i].Times[1];

                    GameObject go = GameObject.Find("16avos" + (1 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqA.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqA.Nome;
                    go.GetComponentInChildren<Text>().color = eqA.CorTexto;
                    go = GameObject.Find("16avos" + (2 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqB.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqB.Nome;
                    go.GetComponentInChildren<Text>().color = eqB.CorTexto;
                }
                for (int i = 8; i <= 15; i++)
                {
                    admgeral.Taça.grupos[i].AtualizarTabelaCDB16Avos();

                    Equipe eqA = admgeral.Taça.avos16[i].Times[0];
                    Equipe eqB = admgeral.Taça.avos16[i].Times[1];

                    GameObject go = GameObject.Find("16avos" + (1 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqA.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqA.Nome;
                    go.GetComponentInChildren<Text>().color = eqA.CorTexto;
                    go = GameObject.Find("16avos" + (2 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqB.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqB.Nome;
                    go.GetComponentInChildren<Text>().color = eqB.CorTexto;
                }
            }
            if (rodada >= 4)
            {
                // Same pattern over eight ties. The refresh is called on grupos[i] and the names
                // come from oitavas[i], filling Oitavas1 to Oitavas16.
                for (int i = 0; i <= 3; i++)
                {
                    admgeral.Taça.grupos[i].AtualizarTabelaCDBOitavas();

                    Equipe eqA = admgeral.Taça.oitavas[i].Times[0];
                    Equipe eqB = admgeral.Taça.oitavas[i].Times[1];

                    GameObject go = GameObject.Find("Oitavas" + (1 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqA.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqA.Nome;
                    go.GetComponentInChildren<Text>().color = eqA.CorTexto;
                    go = GameObject.Find("Oitavas" + (2 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqB.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqB.Nome;
                    go.GetComponentInChildren<Text>().color = eqB.CorTexto;
                }
                for (int i = 4; i <= 7; i++)
                {
                    admgeral.Taça.grupos[i].AtualizarTabelaCDBOitavas();

                    Equipe eqA = admgeral.Taça.oitavas[i].Times[0];
                    Equipe eqB = admgeral.Taça.oitavas[i].Times[1];

                    GameObject go = GameObject.Find("Oitavas" + (1 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqA.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqA.Nome;
                    go.GetComponentInChildren<Text>().color = eqA.CorTexto;
                    go = GameObject.Find("Oitavas" + (2 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqB.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqB.Nome;
                    go.GetComponentInChildren<Text>().color = eqB.CorTexto;
                }
            }
            if (rodada >= 6)
            {
                // Four ties from quartas fill Quartas1 to Quartas8, with AtualizarTabelaCDBQuartas
                // called on grupos 0 to 3.
                for (int i = 0; i <= 1; i++)
                {
                    admgeral.Taça.grupos[i].AtualizarTabelaCDBQuartas();

                    Equipe eqA = admgeral.Taça.quartas[i].Times[0];
                    Equipe eqB = admgeral.Taça.quartas[i].Times[1];

                    GameObject go = GameObject.Find("Quartas" + (1 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqA.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqA.Nome;
                    go.GetComponentInChildren<Text>().color = eqA.CorTexto;
                    go = GameObject.Find("Quartas" + (2 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqB.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqB.Nome;
                    go.GetComponentInChildren<Text>().color = eqB.CorTexto;
                }
                for (int i = 2; i <= 3; i++)
                {
                    admgeral.Taça.grupos[i].AtualizarTabelaCDBQuartas();

                    Equipe eqA = admgeral.Taça.quartas[i].Times[0];
                    Equipe eqB = admgeral.Taça.quartas[i].Times[1];

                    GameObject go = GameObject.Find("Quartas" + (1 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqA.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqA.Nome;
                    go.GetComponentInChildren<Text>().color = eqA.CorTexto;
                    go = GameObject.Find("Quartas" + (2 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqB.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqB.Nome;
                    go.GetComponentInChildren<Text>().color = eqB.CorTexto;
                }
            }
            if (rodada >= 8)
            {
                // Two ties, split into single-pass loops for i = 0 and i = 1, fill Semi1 to Semi4
                // from semifinais.
                for (int i = 0; i <= 0; i++)
                {
                    admgeral.Taça.grupos[i].AtualizarTabelaCDBSemi();

                    Equipe eqA = admgeral.Taça.semifinais[i].Times[0];
                    Equipe eqB = admgeral.Taça.semifinais[i].Times[1];

                    GameObject go = GameObject.Find("Semi" + (1 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqA.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqA.Nome;
                    go.GetComponentInChildren<Text>().color = eqA.CorTexto;
                    go = GameObject.Find("Semi" + (2 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqB.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqB.Nome;
                    go.GetComponentInChildren<Text>().color = eqB.CorTexto;
                }

                for (int i = 1; i <= 1; i++)
                {
                    admgeral.Taça.grupos[i].AtualizarTabelaCDBSemi();

                    Equipe eqA = admgeral.Taça.semifinais[i].Times[0];
                    Equipe eqB = admgeral.Taça.semifinais[i].Times[1];

                    GameObject go = GameObject.Find("Semi" + (1 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqA.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqA.Nome;
                    go.GetComponentInChildren<Text>().color = eqA.CorTexto;
                    go = GameObject.Find("Semi" + (2 + 2 * i).ToString());
                    go.GetComponent<Image>().color = eqB.CorFundo;
                    go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                    go.GetComponentInChildren<Text>().text = eqB.Nome;
                    go.GetComponentInChildren<Text>().color = eqB.CorTexto;
                }

                // The later checks sit inside the rodada >= 8 block, so the final and podium are only
                // drawn once the semi-finals are too.
                if (rodada >= 10)
                {
                    // Final1 takes Times[0] of semifinais[0] and Final2 takes Times[0] of
                    // semifinais[1], so each finalist shown is whichever team that semi-final
                    // holds at index 0. Final3 and Final4 come from finais[1] and use NomeCurto,
                    // unlike the other Taça slots, which use Nome.
                    for (int i = 0; i <= 0; i++)
                    {
                        admgeral.Taça.grupos[i].AtualizarTabelaCDBFinal();

                        Equipe eqA = admgeral.Taça.semifinais[i].Times[0];
                        Equipe eqB = admgeral.Taça.semifinais[i+1].Times[0];

                        GameObject go = GameObject.Find("Final" + (1 + 2 * i).ToString());
                        go.GetComponent<Image>().color = eqA.CorFundo;
                        go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                        go.GetComponentInChildren<Text>().text = eqA.Nome;
                        go.GetComponentInChildren<Text>().color = eqA.CorTexto;
                        go = GameObject.Find("Final" + (2 + 2 * i).ToString());
                        go.GetComponent<Image>().color = eqB.CorFundo;
                        go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                        go.GetComponentInChildren<Text>().text = eqB.Nome;
                        go.GetComponentInChildren<Text>().color = eqB.CorTexto;
                        go = GameObject.Find("Final" + (i + 3).ToString());
                        go.GetComponent<Image>().color = admgeral.Taça.finais[i + 1].Times[0].CorFundo;
                        go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                        go.GetComponentInChildren<Text>().text = admgeral.Taça.finais[i + 1].Times[0].NomeCurto;
                        go.GetComponentInChildren<Text>().color = admgeral.Taça.finais[i + 1].Times[0].CorTexto;
                        go = GameObject.Find("Final" + (i + 4).ToString());
                        go.GetComponent<Image>().color = admgeral.Taça.finais[i + 1].Times[1].CorFundo;
                        go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                        go.GetComponentInChildren<Text>().text = admgeral.Taça.finais[i + 1].Times[1].NomeCurto;
                        go.GetComponentInChildren<Text>().color = admgeral.Taça.finais[i + 1].Times[1].CorTexto;
                    }
                }
                if (rodada >= 12)
                {
                    for (int i = 0; i <= 0; i++)
                    {
                        // Campeao and ViceCampeao come from Times[0] and Times[1] of finais[0],
                        // read after AtualizarTabelaCDBFinal runs on grupos[0].
                        admgeral.Taça.grupos[i].AtualizarTabelaCDBFinal();

                        Equipe eqA = admgeral.Taça.finais[i].Times[0];
                        Equipe eqB = admgeral.Taça.finais[i].Times[1];

                        GameObject go = GameObject.Find("Campeao");
                        go.GetComponent<Image>().color = eqA.CorFundo;
                        go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                        go.GetComponentInChildren<Text>().text = eqA.Nome;
                        go.GetComponentInChildren<Text>().color = eqA.CorTexto;
                        go = GameObject.Find("ViceCampeao");
                        go.GetComponent<Image>().color = eqB.CorFundo;
                        go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                        go.GetComponentInChildren<Text>().text = eqB.Nome;
                        go.GetComponentInChildren<Text>().color = eqB.CorTexto;

                        // eqA and eqB are reloaded from semifinais[1] before the Terceiro slot is
                        // drawn, and that slot is filled from eqB.
                        eqA = admgeral.Taça.semifinais[i + 1].Times[0];
                        eqB = admgeral.Taça.semifinais[i + 1].Times[1];
                        go = GameObject.Find("Terceiro");
                        go.GetComponent<Image>().color = eqB.CorFundo;
                        go.GetComponentInChildren<Text>().fontStyle = FontStyle.Bold;
                        go.GetComponentInChildren<Text>().text = eqB.Nome;
                        go.GetComponentInChildren<Text>().color = eqB.CorTexto;
                    }
                }
            }
        }
        else if (ddCamps.captionText.text == admgeral.CopaMundial.Nome)
        {
            // The world cup is not played, so its panel has nothing to fill.
            DesativarTudo();
            // No team data is read for this competition, so none of the name lookups run while
            // this panel is active.
            tabelaMundial.SetActive(true);
        }
    }

}
