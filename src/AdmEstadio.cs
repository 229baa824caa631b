/*
 * Runs the stadium management screen. Start finds the AdmGeral on the object tagged
 * "Administrador", fills the labels from its team's stadium, and caches the prices for expanding,
 * modernizing, roofing and buying. The public handlers, wired to buttons and the slider, check
 * ownership and balance. They then change the stadium and balance held by that shared AdmGeral,
 * update the affected labels, and report the outcome in a native NPBinding dialog. Renaming is a
 * two-step flow: MudarNome opens a prompt, and SingleFieldPromptDialogClosed applies the reply.
 * Start must run before any handler, because all of them read atual and the cached prices.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
#region using MasterUnity
using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;
using VoxelBusters.AssetStoreProductUtility;
#endregion
using PelbeRex;

public class AdmEstadio : MonoBehaviour{
	public Text nomeEstadio, lotacaoMaxima, ingressoValor, salarioDosJogadores, saldoDisponivel;
	public Slider sliderIngressoValor;
	/// <summary>
	/// Set once in Start; every handler reads and writes the team and stadium through it, so
	/// changes persist beyond this screen.
	/// </summary>
	AdmGeral atual;
	public Button btExpandir, btModernizar, btCobertura, btConstruir45, btConstruir65, btConstruir90, btConstruir, btComprar;
	string[] menuMudarNome;
	/// <summary>
	/// Costs in the same units as saldoDisponivel, kept between calls so the handlers and the
	/// captions drawn by ResetarBts use the same figures. precoAtualizacao is 10,000,000 for a
	/// plain stadium and 15,000,000 once modern.
	/// </summary>
	int precoAtualizacao, valorModernizacao, valorCobertura, precoEstadio;
	// Use this for initialization
	void Start () {
		atual=GameObject.FindGameObjectWithTag("Administrador").GetComponent<AdmGeral>();
		// Summed only for display; the wage total is not stored anywhere else.
		int folhaSalarial=0;
		foreach(Jogador _jogador in atual.Minhaequipe.Jogadores){
			folhaSalarial+=_jogador.Salario;
		}
		// The "(Não pertence ao Clube)" suffix is added only when the club does not own the
		// stadium. ComprarEstadio later removes this exact text with Replace, so the two strings
		// must match.
		if(atual.Minhaequipe.estadio.dono){
			nomeEstadio.text=atual.Minhaequipe.estadio.nome;
		}else{
			nomeEstadio.text=atual.Minhaequipe.estadio.nome+"(Não pertence ao Clube)";
		}
		if(atual.Minhaequipe.estadio.moderno){
			nomeEstadio.text+="(Moderno)";
		}
		if(atual.Minhaequipe.estadio.cobertura){
			nomeEstadio.text+="(Cobertura)";
		}
		lotacaoMaxima.text=atual.Minhaequipe.estadio.capacidade.ToString("d");
		ingressoValor.text=atual.Minhaequipe.estadio.valorIngresso.ToString("c");
		salarioDosJogadores.text=folhaSalarial.ToString("c");
		saldoDisponivel.text="";
		// A negative balance is shown as a leading "-" followed by the absolute value formatted as
		// currency. For example, -2500 becomes "-" plus 2500.ToString("c"), not the culture's own
		// negative currency form.
		if(atual.Minhaequipe.saldoDisponivel<0){
			saldoDisponivel.text="-";
		}
		saldoDisponivel.text+=Math.Abs(atual.Minhaequipe.saldoDisponivel).ToString("c");
		sliderIngressoValor.value=atual.Minhaequipe.estadio.valorIngresso;
		precoAtualizacao=10000000;
		if(atual.Minhaequipe.estadio.moderno){
			precoAtualizacao=15000000;
		}
		// Expandir recomputes the prices that follow the capacity. With a capacity of 40,000,
		// modernizing costs 80,000,000 and the roof costs 40,000,000.
		valorModernizacao=atual.Minhaequipe.estadio.capacidade*2000;
		valorCobertura=atual.Minhaequipe.estadio.capacidade*1000;
		// A 40,000-seat stadium is priced at 160,000,000, or 320,000,000 when modern.
		precoEstadio=atual.Minhaequipe.estadio.capacidade*4000;
		if(atual.Minhaequipe.estadio.moderno){
			precoEstadio=precoEstadio*2;
		}
		// Called only after all four prices are set, because the captions it writes show them.
		ResetarBts();
		// The button titles for the rename prompt; the callback identifies the rename choice by
		// comparing against the first entry.
		menuMudarNome = new string[2];
		
		// Setup Options for the Single Field Prompt Dialog
		menuMudarNome[0] = "Mudar Nome";
		menuMudarNome[1] = "Cancelar";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void AtualizaValorOngresso(){
		// The cast truncates the slider value, so 12.7 becomes 12; the label is then redrawn from
		// the stored int.
		atual.Minhaequipe.estadio.valorIngresso=(int)sliderIngressoValor.value;
		ingressoValor.text=atual.Minhaequipe.estadio.valorIngresso.ToString("c");
	}
	public void Expandir(){
		if(atual.Minhaequipe.estadio.dono){
			// The balance is checked before capacity and roof, so a club short of funds gets the
			// balance message even when the stadium is full or covered.
			if(atual.Minhaequipe.saldoDisponivel>=precoAtualizacao){
				if(atual.Minhaequipe.estadio.capacidade<atual.Minhaequipe.estadio.capacidadeMáxima && !atual.Minhaequipe.estadio.cobertura){
					// For example, 40,000 seats become 45,000, which raises modernization to
					// 90,000,000 and the roof to 45,000,000 before ResetarBts redraws the
					// captions.
					atual.Minhaequipe.estadio.capacidade+=5000;
					lotacaoMaxima.text=atual.Minhaequipe.estadio.capacidade.ToString("d");
					valorModernizacao=atual.Minhaequipe.estadio.capacidade*2000;
					valorCobertura=atual.Minhaequipe.estadio.capacidade*1000;
					ResetarBts();
					atual.Minhaequipe.saldoDisponivel-=precoAtualizacao;
					saldoDisponivel.text=atual.Minhaequipe.saldoDisponivel.ToString("c");
					NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Seu estádio foi expandido em 5.000 lugares","Entendi", (_buttonPressed)=>{
						Debug.Log("Alert dialog closed");
						Debug.Log("ButtonPressed=" + _buttonPressed);
					});
				}else if(!atual.Minhaequipe.estadio.cobertura){
					NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Seu estádio não possui mais capacidade de expansão","Entendi", (_buttonPressed)=>{
						Debug.Log("Alert dialog closed");
						Debug.Log("ButtonPressed=" + _buttonPressed);
					});
				}else{
					NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Seu estádio possui cobertura e por isso não pode ser expandido","Entendi", (_buttonPressed)=>{
						Debug.Log("Alert dialog closed");
						Debug.Log("ButtonPressed=" + _buttonPressed);
					});
				}
			}else{
				NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Você não possui saldo suficiente","Entendi", (_buttonPressed)=>{
					Debug.Log("Alert dialog closed");
					Debug.Log("ButtonPressed=" + _buttonPressed);
				});
			}
		}else{
			NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Este estádio não pertence a você","Entendi", (_buttonPressed)=>{
				Debug.Log("Alert dialog closed");
				Debug.Log("ButtonPressed=" + _buttonPressed);
			});
		}
	}
	public void Modernizar(){
		
		if(atual.Minhaequipe.estadio.dono){
			// Both conditions must hold to modernize. The else branch tests each one separately,
			// so an already modern stadium with too little balance shows two dialogs.
			if(atual.Minhaequipe.saldoDisponivel>=valorModernizacao && !atual.Minhaequipe.estadio.moderno){
				atual.Minhaequipe.saldoDisponivel-=valorModernizacao;
				saldoDisponivel.text=atual.Minhaequipe.saldoDisponivel.ToString("c");
				atual.Minhaequipe.estadio.moderno=true;
				// From now on, each expansion costs the modern price.
				precoAtualizacao=15000000;
				// Modernizing raises valorIngressoAlvo by 50; building the roof raises it by 25.
				atual.Minhaequipe.estadio.valorIngressoAlvo+=50;
				ResetarBts();
				NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Estádio modernizado com sucesso, seus torcedores pagarão mais para ver os jogos sem afetar sua média de público","Entendi", (_buttonPressed)=>{
					Debug.Log("Alert dialog closed");
					Debug.Log("ButtonPressed=" + _buttonPressed);
				});
			}else{
				if(atual.Minhaequipe.estadio.moderno){
					NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "O seu estádio já é moderno","Entendi", (_buttonPressed)=>{
						Debug.Log("Alert dialog closed");
						Debug.Log("ButtonPressed=" + _buttonPressed);
					});
				}
				if(atual.Minhaequipe.saldoDisponivel<valorModernizacao){
					NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Você não possui saldo suficiente","Entendi", (_buttonPressed)=>{
						Debug.Log("Alert dialog closed");
						Debug.Log("ButtonPressed=" + _buttonPressed);
					});
				}
			}
		}else{
			NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Este estádio não pertence a você","Entendi", (_buttonPressed)=>{
				Debug.Log("Alert dialog closed");
				Debug.Log("ButtonPressed=" + _buttonPressed);
			});
		}
	}
	public void ConstruirCobertura(){
		if(atual.Minhaequipe.estadio.dono){
			// A roofed stadium is rejected before the balance is checked; once roofed, Expandir
			// refuses to add seats.
			if(atual.Minhaequipe.estadio.cobertura){
				NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "O seu estádio já tem cobertura","Entendi", (_buttonPressed)=>{
					Debug.Log("Alert dialog closed");
					Debug.Log("ButtonPressed=" + _buttonPressed);
				});
			}else{
				if(atual.Minhaequipe.saldoDisponivel>=valorCobertura){
					atual.Minhaequipe.saldoDisponivel-=valorCobertura;
					saldoDisponivel.text=atual.Minhaequipe.saldoDisponivel.ToString("c");
					atual.Minhaequipe.estadio.cobertura=true;
					atual.Minhaequipe.estadio.valorIngressoAlvo+=25;
					ResetarBts();
					NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Cobertura construída com sucesso, seus torcedores pagarão mais para ver os jogos sem afetar sua média de público","Entendi", (_buttonPressed)=>{
						Debug.Log("Alert dialog closed");
						Debug.Log("ButtonPressed=" + _buttonPressed);
					});
				}else{
					NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Você não possui saldo suficiente","Entendi", (_buttonPressed)=>{
						Debug.Log("Alert dialog closed");
						Debug.Log("ButtonPressed=" + _buttonPressed);
					});
				}
			}
		}else{
			NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Este estádio não pertence a você","Entendi", (_buttonPressed)=>{
				Debug.Log("Alert dialog closed");
				Debug.Log("ButtonPressed=" + _buttonPressed);
			});
		}
	}
	public void MudarNome(){
		if(atual.Minhaequipe.estadio.dono){
			// The prompt starts with an empty field, and its reply arrives in
			// SingleFieldPromptDialogClosed with the pressed button's title and the typed text.
			NPBinding.UI.ShowSingleFieldPromptDialogWithPlainText("Alerta", "Dê um novo nome para seu estádio", string.Empty, menuMudarNome,SingleFieldPromptDialogClosed);
		}else{
			NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Este estádio não pertence a você","Entendi", (_buttonPressed)=>{
				Debug.Log("Alert dialog closed");
				Debug.Log("ButtonPressed=" + _buttonPressed);
			});
		}
	}
	public void ComprarEstadio(){
		// The comparison is strict: with precoEstadio at 160,000,000 and a balance of exactly
		// 160,000,000, the insufficient-balance dialog is shown.
		if(!atual.Minhaequipe.estadio.dono && atual.Minhaequipe.saldoDisponivel>precoEstadio){
			atual.Minhaequipe.estadio.dono=true;
			atual.Minhaequipe.saldoDisponivel-=precoEstadio;
			// Only the ownership suffix is removed, so "(Moderno)" and "(Cobertura)" remain on the
			// label.
			nomeEstadio.text=nomeEstadio.text.Replace("(Não pertence ao Clube)","");
			saldoDisponivel.text=atual.Minhaequipe.saldoDisponivel.ToString("c");
			NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Estádio adquiriro com sucesso","Entendi", (_buttonPressed)=>{
				Debug.Log("Alert dialog closed");
				Debug.Log("ButtonPressed=" + _buttonPressed);
			});
		}else if(atual.Minhaequipe.estadio.dono){
			NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Este estádio já pertence a você","Entendi", (_buttonPressed)=>{
				Debug.Log("Alert dialog closed");
				Debug.Log("ButtonPressed=" + _buttonPressed);
			});
		}else{
			NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Você não possui saldo suficiente","Entendi", (_buttonPressed)=>{
				Debug.Log("Alert dialog closed");
				Debug.Log("ButtonPressed=" + _buttonPressed);
			});
		}
	}
	private void SingleFieldPromptDialogClosed(string _buttonPressed, string _input)
	{
		Debug.Log("Single field prompt dialog closed");
		Debug.Log("ButtonPressed=" + _buttonPressed);
		Debug.Log("InputText=" + _input);
		
		// Validate If User Tapped on the rename button
		if (_buttonPressed == menuMudarNome[0])
		{
			// The typed text is stored as given, so an empty entry becomes an empty name.
			atual.Minhaequipe.estadio.nome=_input;
			// The label is rebuilt without the ownership suffix; this path is reached only through
			// MudarNome, which requires ownership.
			nomeEstadio.text=atual.Minhaequipe.estadio.nome;
			if(atual.Minhaequipe.estadio.moderno){
				nomeEstadio.text+="(Moderno)";
			}
			if(atual.Minhaequipe.estadio.cobertura){
				nomeEstadio.text+="(Cobertura)";
			}
		}
	}
	/// <summary>
	/// Button entry points for the three stadium sizes offered; each one passes its seat count to
	/// Construir.
	/// </summary>
	public void Construir45k(){
		Construir(45000);
	}
	public void Construir65k(){
		Construir(65000);
	}
	public void Construir90k(){
		Construir(90000);
	}
	// A new stadium costs the screen's 4,000 per seat; it is the club's own, plain and keeps the name,
	// and the labels and the prices that follow the capacity are shown anew.
	private void Construir(int lugares){
		// 45,000 seats cost 180,000,000, 65,000 cost 260,000,000, and 90,000 cost 360,000,000.
		int preco=lugares*4000;
		if(atual.Minhaequipe.saldoDisponivel>=preco){
			atual.Minhaequipe.saldoDisponivel-=preco;
			// The new capacity replaces the old one outright rather than adding to it, and the
			// modern and roof flags are cleared.
			atual.Minhaequipe.estadio.capacidade=lugares;
			atual.Minhaequipe.estadio.dono=true;
			atual.Minhaequipe.estadio.moderno=false;
			atual.Minhaequipe.estadio.cobertura=false;
			// The label is reset to the bare name, because the new stadium is owned, plain and
			// uncovered.
			nomeEstadio.text=atual.Minhaequipe.estadio.nome;
			lotacaoMaxima.text=atual.Minhaequipe.estadio.capacidade.ToString("d");
			saldoDisponivel.text=atual.Minhaequipe.saldoDisponivel.ToString("c");
			// A plain stadium goes back to the lower expansion price.
			precoAtualizacao=10000000;
			valorModernizacao=atual.Minhaequipe.estadio.capacidade*2000;
			valorCobertura=atual.Minhaequipe.estadio.capacidade*1000;
			ResetarBts();
			NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Seu novo estádio de "+lugares.ToString("N0")+" lugares foi construído","Entendi", (_buttonPressed)=>{
				Debug.Log("Alert dialog closed");
				Debug.Log("ButtonPressed=" + _buttonPressed);
			});
		}else{
			NPBinding.UI.ShowAlertDialogWithSingleButton("Alerta!", "Você não possui saldo suficiente","Entendi", (_buttonPressed)=>{
				Debug.Log("Alert dialog closed");
				Debug.Log("ButtonPressed=" + _buttonPressed);
			});
		}
	}
	/// <summary>
	/// Only btExpandir is tested for null; whenever it is assigned, btModernizar, btCobertura and
	/// btComprar must be assigned too. Each caption shows its cached price, or a state word once
	/// the stadium is modern or covered.
	/// </summary>
	public void ResetarBts(){
		if(btExpandir!=null){
			btExpandir.GetComponentInChildren<Text>().text="Expandir em 5.000 lugares \n ("+precoAtualizacao.ToString("c")+")";
			if(!atual.Minhaequipe.estadio.moderno){
				btModernizar.GetComponentInChildren<Text>().text="Modernizar Estádio \n ("+valorModernizacao.ToString("c")+")";
			}else{
				btModernizar.GetComponentInChildren<Text>().text="Modernizar Estádio \n (Moderno)";
			}
			if(!atual.Minhaequipe.estadio.cobertura){
				btCobertura.GetComponentInChildren<Text>().text="Construir Cobertura \n ("+valorCobertura.ToString("c")+")";
			}else{
				btCobertura.GetComponentInChildren<Text>().text="Construir Cobertura \n (COBERTO)";
			}
			// The purchase caption always shows precoEstadio, even after the stadium is owned.
			btComprar.GetComponentInChildren<Text>().text="Comprar Estádio Atual \n ("+precoEstadio.ToString("c")+")";
		}
	}
}
