// The host's part of Unity's scenes: for each scene name that the scripts load, a builder that
// makes in code the objects and components the scripts look up, with their inspector fields set
// the way a scene would set them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PelbeRex;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every builder runs inside Engine.TrocarPendente. The previous scene's non-persistent root
/// objects are destroyed first, and the builder only creates objects and sets fields. Awake is held
/// back while it runs, so each script sees its inspector fields already filled when Awake and then
/// Start are called.
/// </summary>
public static class Cenas
{
    /// <summary>What a widget calls when the user changes it (its On Value Changed in the scene).</summary>
    public static readonly Dictionary<Component, Action> AoMudar = new Dictionary<Component, Action>();

    /// <summary>
    /// Must run before Engine.Carregar, as Main does, or every scene name is unknown. Several names
    /// share one builder, so Time1, Treinador and Clube get the same layout.
    /// </summary>
    public static void RegistrarTodas()
    {
        Engine.Registrar("NovoTreinador", NovoTreinador);
        Engine.Registrar("SalvarCarregar", () => Script<Carregar>(Obj("Carregar")));
        Engine.Registrar("EscolhaDeTime", EscolhaDeTime);
        foreach (string cena in new[] { "Time1", "Treinador", "Clube" }) Engine.Registrar(cena, MeuTime);
        Engine.Registrar("Jogadores", Jogadores);
        Engine.Registrar("Escalação", Escalacao);
        // Thirty league fixtures with ordem 0. For example, k = 23 gives divisao 2 and chave 3, on
        // a row named "Partida2-3".
        Engine.Registrar("Campe1", () => Partidas(30, k => new[] { k / 10, k % 10, 0 }, false));
        // Thirty-two cup fixtures, all in divisao 0, with chave and ordem both equal to k, on rows
        // Jogo1 to Jogo32.
        Engine.Registrar("CBD", () => Partidas(32, k => new[] { 0, k, k }, true));
        // Eight continental fixtures. For example, k = 5 gives divisao 2, chave 1 and ordem 5, on
        // row Jogo6.
        Engine.Registrar("Libertadores", () => Partidas(8, k => new[] { k / 2, k % 2, k }, true));
        foreach (string cena in new[] { "Classificacao", "ClassificacaoCBD", "ClassificacaoLibertadores", "Calendario2" }) Engine.Registrar(cena, Tabelas);
        Engine.Registrar("Estadio", Estadio);
        Engine.Registrar("Loja", Loja);
    }

    public static GameObject Obj(string nome, GameObject pai = null, string tag = "Untagged")
    {
        var go = new GameObject(nome) { tag = tag };
        if (pai != null) go.transform.parent = pai.transform;
        return go;
    }

    /// <summary>Adds the script and fills each empty UI or component field with a child named after the field.</summary>
    public static T Script<T>(GameObject go, GameObject paiDosCampos = null) where T : Component
    {
        T script = go.AddComponent<T>();
        // The filled-in fields become children of paiDosCampos when it is given. NovoTreinador
        // passes the canvas, so AdmGeral's widgets hang under Canvas and not under its own object.
        Preencher(script, paiDosCampos ?? go);
        return script;
    }

    static void Preencher(Component c, GameObject pai)
    {
        // Walks from the concrete type up to Behaviour or MonoBehaviour, one level at a time with
        // DeclaredOnly, so each inherited public field is visited once at the type that declares
        // it.
        for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour); t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                // Fields a builder set beforehand are kept, which is why builders assign fields by
                // hand before calling Preencher. Fields of other types (numbers, strings, arrays)
                // are never touched.
                if (f.GetValue(c) != null) continue;
                if (f.FieldType == typeof(GameObject)) f.SetValue(c, Obj(f.Name, pai));
                else if (typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(c, Widget(f.FieldType, f.Name, pai));
            }
    }

    static Component Widget(Type tipo, string nome, GameObject pai)
    {
        GameObject go = Obj(nome, pai);
        Component w = go.AddComponent(tipo);
        // Buttons, toggles and dropdowns get a child "Text" label, and a Dropdown's captionText
        // points at that label.
        if (w is Button || w is Toggle || w is Dropdown)
        {
            Text rotulo = Obj("Text", go).AddComponent<Text>();
            if (w is Dropdown dd) dd.captionText = rotulo;
        }
        // Built-in controls and Outline are returned as they are, so their own public fields are
        // not filled with invented children.
        if (w is Dropdown || w is Button || w is Toggle || w is Slider || w is InputField || w is ScrollRect || w is Outline) return w;
        // Graphics stop here too. Any other component, such as a game script held in a field, gets
        // its own fields filled under its own object, so nested scripts are built recursively.
        if (!(w is Graphic)) Preencher(w, go);
        return w;
    }

    static Text Texto(string nome, GameObject pai, string tag = "Untagged") { return Obj(nome, pai, tag).AddComponent<Text>(); }

    /// <summary>An Image with a child Text, as the table cells and badges are.</summary>
    static GameObject Celula(string nome, GameObject pai)
    {
        GameObject go = Obj(nome, pai);
        go.AddComponent<Image>();
        Texto("Text", go);
        return go;
    }

    static void NovoTreinador()
    {
        GameObject canvas = Obj("Canvas");
        // Tagged "Administrador", the tag UIJogoManager.Awake looks up. No other builder makes
        // this object, so scenes loaded later depend on the one built here.
        AdmGeral adm = Script<AdmGeral>(Obj("Administrador", null, "Administrador"), canvas);
        adm.ddNacionalidade.options.AddRange(new[] { "Brasil", "Portugal", "Argentina" }.Select(n => new Dropdown.OptionData(n)));
        // Value 0 selects "Brasil", the first of the three options just added.
        adm.ddNacionalidade.value = 0;
        FBScript fb = Obj("Facebook", canvas).AddComponent<FBScript>();
        // Both scripts now write to the same Text, which is set before Preencher so that field is
        // kept.
        fb.txNome = adm.txTrenador;
        fb.Avatar = Obj("Avatar", fb.gameObject);
        fb.Avatar.AddComponent<Image>();
        fb.Avatar.SetActive(false);
        Preencher(fb, fb.gameObject);
    }

    static void EscolhaDeTime()
    {
        Script<Escolhedor>(Obj("Escolhedor"));
        foreach (string s in new[] { "A", "B", "C" }) Obj("Serie" + s, null, "AnimSerie" + s).AddComponent<Animator>();
        // Three divisions of 20 teams make 60 cards, named like "Cartao2-19". The EscolhaTimes
        // fields are set by hand because AddComponent, unlike Script, fills nothing.
        for (int d = 0; d < 3; d++)
            for (int t = 0; t < 20; t++)
            {
                GameObject cartao = Obj("Cartao" + d + "-" + t);
                GameObject time = Obj("Time", cartao);
                time.AddComponent<Image>();
                foreach (string n in new[] { "txNomeTime", "txForça", "txJogadores", "txDinheiro" }) Texto(n, time);
                Obj("Toggle", time, "Lista").AddComponent<Toggle>();
                EscolhaTimes e = cartao.AddComponent<EscolhaTimes>();
                e.Time = time;
                e.divisao = d;
                e.time = t;
            }
    }

    /// <summary>33 squad rows, named so that they sort in row order.</summary>
    static void Linhas(GameObject pai)
    {
        // The D2 format gives Linha00 to Linha32, so a sort by name keeps row order (Linha09
        // before Linha10).
        for (int i = 0; i < 33; i++) Script<JogadorEditor>(Obj("Linha" + i.ToString("D2"), pai, "ListaJogador"));
    }

    static void MeuTime()
    {
        GameObject canvas = Obj("Canvas");
        AdminMeuTime meu = Script<AdminMeuTime>(Obj("AdminMeuTime", canvas));
        // Each slider and toggle is wired to its handler, as On Value Changed would be in the
        // scene, so Program.Mudou can run it.
        AoMudar[meu.sliderVelocidade] = meu.AlterarVelocidade;
        AoMudar[meu.sliderAutoSave] = meu.AlterarAutoSave;
        AoMudar[meu.verCBD] = meu.TaggleVerCBD;
        AoMudar[meu.verLibertadores] = meu.TaggleVerLibertadores;
        AoMudar[meu.verMundial] = meu.TaggleVerMundial;
        AoMudar[meu.autoSave] = meu.TaggleAutoSavel;
        GameObject resumo = Obj("Resumo", canvas);
        Script<ProximoJogo>(Obj("ProximoJogo", resumo, "ProximoJogo"));
        // AdminMeuTimeResumo sits on Resumo itself, so its fields become children of Resumo beside
        // ProximoJogo.
        Script<AdminMeuTimeResumo>(resumo);
        Script<Infos>(Obj("Infos", canvas));
        TextoColoridoScrit cores = Obj("Cores", canvas).AddComponent<TextoColoridoScrit>();
        // Arrays are assigned by hand because Preencher fills only single GameObject and component
        // fields.
        cores.textos = new[] { Texto("Titulo", cores.gameObject) };
        cores.images = new[] { cores.gameObject.AddComponent<Image>() };
        GameObject rodape = Obj("Rodape", canvas);
        rodape.AddComponent<Text>().text = "PelbeRex";
        rodape.AddComponent<ColorirTexyos>();
        Linhas(Obj("Elenco", canvas));
    }

    static void Jogadores()
    {
        GameObject canvas = Obj("Canvas");
        ComprarJogadores c = Script<ComprarJogadores>(Obj("ComprarJogadores", canvas));
        AoMudar[c.ddTimes] = c.NomeDoTime;
        Linhas(Obj("Elenco", canvas));
    }

    static void Escalacao()
    {
        GameObject canvas = Obj("Canvas");
        GameObject go = Obj("DefinirTime", canvas);
        // This uses AddComponent and no Preencher, so only the fields set below are filled.
        DefinirTime d = go.AddComponent<DefinirTime>();
        d.canvas = Obj("Campo", canvas).AddComponent<ScrollRect>();
        // Starters sit in rows of four, 60 apart across and 80 apart down. For example, i = 6
        // gives x = 100 + 60·2 = 220 and y = 100 + 80·1 = 180.
        d.framesTitulares = Enumerable.Range(0, 11).Select(i => Frame("Titular" + i, canvas, 100 + 60 * (i % 4), 100 + 80 * (i / 4))).ToArray();
        // The squad frames form one column at x = -300, 40 apart.
        d.framesElenco = Enumerable.Range(0, 33).Select(i => Frame("Elenco" + i, canvas, -300, 40 * i)).ToArray();
        GameObject ficha = Obj("Jogador", canvas);
        ficha.AddComponent<Image>();
        Texto("Text", ficha);
        ficha.AddComponent<Outline>();
        ficha.AddComponent<InfoJogador>();
        // The single "Jogador" card carries Image, Text, Outline and InfoJogador, and is the only
        // entry in titulares.
        d.titulares = new[] { ficha };
    }

    static GameObject Frame(string nome, GameObject pai, float x, float y)
    {
        GameObject go = Obj(nome, pai);
        go.AddComponent<Image>();
        go.transform.position = new Vector3(x, y, 0f);
        return go;
    }

    /// <summary>A match-day screen: one Partida per fixture (divisao, chave, ordem), the crowd labels
    /// and the panel of the user's match. In the cups each Partida sits on its row "Jogo{k+1}".</summary>
    static void Partidas(int quantas, Func<int, int[]> chaves, bool linhasJogo)
    {
        GameObject canvas = Obj("Canvas");
        Script<UIJogoManager>(Obj("UIJogoManager", canvas));
        // One crowd label per fixture, named like "lPublico (0)".
        for (int k = 0; k < quantas; k++) Texto("lPublico (" + k + ")", canvas);
        GameObject painel = Obj("Jogo-1", canvas);
        foreach (string n in new[] { "IFV", "IFC" }) Obj(n, painel).AddComponent<Image>();
        foreach (string n in new[] { "TNF", "TNC", "TPC", "TPF" }) Texto(n, painel);
        Texto("AcoesCasa", painel, "AcoesTimeCasa");
        Texto("AcoesFora", painel, "AcoesTimeFora");
        for (int k = 0; k < quantas; k++)
        {
            int[] c = chaves(k);
            // Rows are tagged "Partidas". Cup rows are named Jogo1 to JogoN, and league rows are
            // named from divisao and chave.
            GameObject linha = Obj(linhasJogo ? "Jogo" + (k + 1) : "Partida" + c[0] + "-" + c[1], canvas, "Partidas");
            Partida p = linha.AddComponent<Partida>();
            p.divisao = c[0];
            p.chave = c[1];
            p.ordem = c[2];
            // The empty Image arrays are set before Preencher, which skips arrays anyway.
            p.timeAvatar1 = new Image[0];
            p.time2 = new Image[0];
            Preencher(p, linha);
        }
    }

    static void Tabelas()
    {
        GameObject canvas = Obj("Canvas");
        TabelaCalendario t = canvas.AddComponent<TabelaCalendario>();
        // Must come before the cells below, since the table parents such as tabelaBR are the
        // GameObject fields Preencher creates.
        Preencher(t, canvas);
        AoMudar[t.ddCamps] = t.MostraTabela;
        // 20 rows of 9 cells, named like "TabelaTime7Pontos (3)".
        for (int i = 1; i <= 20; i++)
            foreach (string col in new[] { "", "Ponto", "Pontos (3)", "Pontos (4)", "Pontos (7)", "Pontos (1)", "Pontos (8)", "Pontos (9)", "Pontos (6)" })
                Celula("TabelaTime" + i + col, t.tabelaBR);
        for (int i = 1; i <= 16; i++)
            foreach (string col in new[] { "", "Ponto", "Vitoria", "Empate", "Pontos (4)", "Pontos (1)", "Pontos (5)", "Pontos (7)", "Pontos (6)" })
                Celula("TabelaTime" + i + col, t.tabelaLibertadores);
        var chaves = new List<string> { "Campeao", "ViceCampeao", "Terceiro" };
        // The podium, four quarter-final and final slots each, and two semi slots each give 19
        // bracket cells.
        foreach (string c in chaves.Concat(Enumerable.Range(1, 4).SelectMany(i => new[] { "Quartas1-" + i, "Quartas2-" + i, "Final" + i }))
                 .Concat(Enumerable.Range(1, 2).SelectMany(i => new[] { "Semi1-" + i, "Semi2-" + i })))
            Celula(c, t.tabelaLibertadores);
        // 64 + 32 + 16 + 8 + 4 + 4 = 128 cup bracket cells, named like "32avos1". The podium names
        // are then reused under the CBD table.
        foreach (var fase in new[] { ("32avos", 64), ("16avos", 32), ("Oitavas", 16), ("Quartas", 8), ("Semi", 4), ("Final", 4) })
            for (int i = 1; i <= fase.Item2; i++) Celula(fase.Item1 + i, t.tabelaCBD);
        foreach (string c in chaves) Celula(c, t.tabelaCBD);
    }

    static void Estadio()
    {
        AdmEstadio e = Script<AdmEstadio>(Obj("AdmEstadio"));
        AoMudar[e.sliderIngressoValor] = e.AtualizaValorOngresso;
    }

    static void Loja()
    {
        GameObject go = Obj("Loja");
        LojaManager loja = go.AddComponent<LojaManager>();
        // Built through Widget, so each button gets a child "Text" label.
        loja.botoes = Enumerable.Range(0, 12).Select(i => Widget(typeof(Button), "Botao" + i, go).gameObject).ToArray();
        // Only the first button stays interactable.
        foreach (GameObject b in loja.botoes.Skip(1)) b.GetComponent<Button>().interactable = false;
        // Runs last, so the botoes array set above is kept and only the remaining fields are
        // created.
        Preencher(loja, go);
    }
}
