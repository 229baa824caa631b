/*
 * Runs the save, vacation and shop actions of a menu screen, using the AdmGeral component on the
 * object tagged Administrador. Awake caches that component, fills the coach's nationality and
 * birth-year labels, and builds the button labels for the native dialogs. A manual save goes
 * through a name prompt whose callback calls SaveGame. AutoSave builds a file name and calls
 * AutoSaveGame, which writes without telling the player. Both writers copy references from
 * AdmGeral into a GameData and binary-serialize it to a .sav file under the persistent data path.
 * SairDeFerias sets the vacation fields of the shared GameInfo and loads another scene.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;

namespace PelbeRex
{    
    public class Infos : MonoBehaviour
    {
        /// <summary>
        /// Snapshot of the game state written to a .sav file. BinaryFormatter walks the whole
        /// object graph, so every type reachable from these fields must be marked Serializable or
        /// Serialize throws.
        /// </summary>
        [Serializable]
        public class GameData
        {
            public GameInfo gameInfo;
            public int pais;
            public List<Equipe> equipes;            
            public List<Equipe> equipesSerieA;
            public List<Equipe> equipesSerieB;
            public List<Equipe> equipesSerieC;
            public List<Equipe> equipesSerieD;
            public List<Equipe> equipesCBD;
            public List<Equipe> equipesLibertadores;
            public List<Equipe> equipesMundial;
            public Equipe goleiros;
            public Equipe zagueiros;
            public Equipe laterias;
            public Equipe meias;
            public Equipe atacantes;
            public Equipe minhaequipe;
            public Treinador treinador;
            public int brasileiroRodada;
            public int cbdRodada;
            public int libertadoresRodada;
            public int mundialRodada;
            public List<Calendario> calendarioSerieA;
            public List<Calendario> calendarioSerieB;
            public List<Calendario> calendarioSerieC;
            public List<Calendario> calendarioSerieD;
            public List<Calendario> calendarioCBD;
            public List<Calendario> calendarioLibertadores;
            public List<Calendario> calendarioMundial;
        }

        public Text nacionalidade;
        public Text nacimento;
        private AdmGeral adm;

        private string[] menuFerias;
        private string[] menuSave;

        void Awake()
        {
            // Cached here for SaveGame, SairDeFerias and the prompt callback, which use adm
            // without looking it up again.
            adm = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();
            // The labels are optional in the scene. Only nacionalidade is checked, so nacimento
            // must be assigned whenever nacionalidade is.
            if (nacionalidade != null)
            {
                nacionalidade.text = adm.Treinado.nacionalidade;
                nacimento.text = adm.Treinado.anoNascimento;
            }

            // The dialog callbacks compare the pressed button's text against these entries. The
            // strings therefore act as identifiers, and their index order decides which branch
            // runs.
            menuFerias = new string[3]
            {
                "Indefinido",
                "Fim do Campeonato",
                "Cancelar"
            };

            menuSave = new string[2]
            {
                "Salvar",
                "Cancelar"
            };
        }
        void Start()
        {

        }
        void Update()
        {

        }
        public void AutoSave()
        {
            // Refreshes the reference on each call before building the name. With anos = 3 and a
            // team named X, the file becomes "Auto X 2019.sav".
            adm = GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();
            AutoSaveGame("Auto " + adm.Minhaequipe.Nome + " " + (2016 + adm.gameInfo.anos).ToString());
        }
        public void SaveOrdinario()
        {      
      
            // The dialog does not block. The save happens later in SingleFieldPromptDialogClosed,
            // and the label array supplies the buttons.
            NPBinding.UI.ShowSingleFieldPromptDialogWithPlainText("Salvar Jogo", "Nome do jogo", string.Empty, menuSave, SingleFieldPromptDialogClosed);
        }
        void SingleFieldPromptDialogClosed(string _buttonPressed, string _input)
        {
            Debug.Log("Single field prompt dialog closed");
            Debug.Log("ButtonPressed=" + _buttonPressed);
            Debug.Log("InputText=" + _input);
            // Only the "Salvar" button saves, and Cancel or any other label does nothing. The
            // typed text is used unchanged as the file name.
            if (_buttonPressed == menuSave[0])
            {
                SaveGame(_input);
            }
        }
        public void AutoSaveGame(string nomeArquivo)
        {
            BinaryFormatter bf = new BinaryFormatter();
            // File.Create overwrites any save with the same name. The using declaration closes the
            // stream at the end of the try block even when serialization throws.
            try
            {
                using FileStream file = File.Create(Application.persistentDataPath + "/" + nomeArquivo + ".sav");
                GameData data = new GameData();

                // Only references are copied, so the file reflects adm's objects as they are at
                // the moment Serialize runs.
                data.gameInfo = adm.gameInfo;
                data.pais = adm.Minhaequipe.pais;
                data.equipes = adm.equipes;
                data.equipesSerieA = adm.LigaDivi1.Times;
                data.equipesSerieB = adm.LigaDivi2.Times;
                data.equipesSerieC = adm.LigaDivi3.Times;
                data.equipesSerieD = adm.LigaDivi4.Times;
                data.equipesCBD = adm.Taça.Times;
                data.equipesLibertadores = adm.CopaContinental.Times;
                data.equipesMundial = adm.CopaMundial.Times;
                data.calendarioSerieA = adm.LigaDivi1.Final;
                data.calendarioSerieB = adm.LigaDivi2.Final;
                data.calendarioSerieC = adm.LigaDivi3.Final;
                data.calendarioSerieD = adm.LigaDivi4.Final;
                data.calendarioCBD = adm.Taça.Final;
                data.calendarioLibertadores = adm.CopaContinental.Final;
                data.calendarioMundial = adm.CopaMundial.Final;
                data.minhaequipe = adm.Minhaequipe;
                data.treinador = adm.Treinado;
                data.brasileiroRodada = adm.LigaDivi1.Rodada;
                data.cbdRodada = adm.Taça.Rodada;
                data.libertadoresRodada = adm.CopaContinental.Rodada;
                data.mundialRodada = adm.CopaMundial.Rodada;

                bf.Serialize(file, data);
                file.Close();
            }
            catch (Exception)
            {
                // Any failure, including an invalid file name or an unserializable object, ends
                // the method with no message to the player.
                return;
            }
            finally
            {
                
            }
        }
        /// <summary>
        /// Builds the same snapshot as AutoSaveGame, but reports the outcome to the player through
        /// native alerts.
        /// </summary>
        public void SaveGame(string nomeArquivo)
        {
            BinaryFormatter bf = new BinaryFormatter();
            try
            {
                using FileStream file = File.Create(Application.persistentDataPath + "/" + nomeArquivo + ".sav");
                GameData data = new GameData();

                data.gameInfo = adm.gameInfo;
                data.pais = adm.Minhaequipe.pais;
                data.equipes = adm.equipes;
                data.equipesSerieA = adm.LigaDivi1.Times;
                data.equipesSerieB = adm.LigaDivi2.Times;
                data.equipesSerieC = adm.LigaDivi3.Times;
                data.equipesSerieD = adm.LigaDivi4.Times;
                data.equipesCBD = adm.Taça.Times;
                data.equipesLibertadores = adm.CopaContinental.Times;
                data.equipesMundial = adm.CopaMundial.Times;
                data.calendarioSerieA = adm.LigaDivi1.Final;
                data.calendarioSerieB = adm.LigaDivi2.Final;
                data.calendarioSerieC = adm.LigaDivi3.Final;
                data.calendarioSerieD = adm.LigaDivi4.Final;
                data.calendarioCBD = adm.Taça.Final;
                data.calendarioLibertadores = adm.CopaContinental.Final;
                data.calendarioMundial = adm.CopaMundial.Final;
                data.minhaequipe = adm.Minhaequipe;
                data.treinador = adm.Treinado;
                data.brasileiroRodada = adm.LigaDivi1.Rodada;
                data.cbdRodada = adm.Taça.Rodada;
                data.libertadoresRodada = adm.CopaContinental.Rodada;
                data.mundialRodada = adm.CopaMundial.Rodada;

                bf.Serialize(file, data);
                file.Close();

                // The success alert is skipped while on vacation, so saves made during vacation
                // stay silent.
                if (adm.gameInfo.deFerias == false)
                {
                    NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Jogo salvo!", "Entendi", (string _buttonPressed) => {
                        Debug.Log("Alert dialog closed");

                        Debug.Log("ButtonPressed=" + _buttonPressed);
                    });
                }
            }
            catch (Exception er)
            {
                // The exception's full text is appended directly after the message, without a
                // separator.
                NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Não foi possível gravar o jogo" + er.ToString(), "Entendi", (string _buttonPressed) => {
                    Debug.Log("Alert dialog closed");

                    Debug.Log("ButtonPressed=" + _buttonPressed);
                });
                return;
            }
            finally
            {
            }
        }
        public void SairDeFerias()
        {
            // Runs asynchronously, and the lambda sets the shared GameInfo fields according to the
            // chosen label.
            NPBinding.UI.ShowAlertDialogWithMultipleButtons("Sair de Férias", "O tempo das Férias", menuFerias, _buttonPressed => {

                Debug.Log("Alert dialog closed");

                Debug.Log("ButtonPressed=" + _buttonPressed);

                if (_buttonPressed == menuFerias[0])
                {
                    // "Indefinido" starts vacation with feriasFim = -1 and feriasAtual at 0, then
                    // loads the Time1 scene.
                    adm.gameInfo.deFerias = true;
                    adm.gameInfo.feriasFim = -1;
                    adm.gameInfo.feriasAtual = 0;
                    Application.LoadLevel("Time1");
                }
                else if (_buttonPressed == menuFerias[1])
                {
                    // "Fim do Campeonato" differs only in storing -2 as feriasFim.
                    adm.gameInfo.deFerias = true;
                    adm.gameInfo.feriasFim = -2;
                    adm.gameInfo.feriasAtual = 0;
                    Application.LoadLevel("Time1");
                }
                else if (_buttonPressed == menuFerias[2])
                {
                    // Cancel clears the vacation state and stays on the current scene.
                    adm.gameInfo.deFerias = false;
                    adm.gameInfo.feriasFim = 0;
                    adm.gameInfo.feriasAtual = 0;
                }
            });
        }
        public void Loja()
        {
            // Switches to the Loja scene by name.
            Application.LoadLevel("Loja");
        }
    }
}
