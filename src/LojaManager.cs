/*
 * Runs a Unity shop screen that ties eleven player products and three stadium products from the
 * in-app billing service to the shared game state in an AdmGeral component found by tag. Awake
 * subscribes to the product-request completion event and caches AdmGeral. Start then sends the
 * product request and, for each player product already owned, sets its flag on AdmGeral and
 * enables its button. When the product list arrives, the handler logs it and asks the service to
 * restore completed transactions. The Comprar methods either start a purchase or, if the product
 * is already owned, show an alert.
 */
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;
using VoxelBusters.NativePlugins.UI;

public class LojaManager : MonoBehaviour
{
	/// <summary>
	/// Buttons are indexed by player number, 1 to 11; index 0 is never read here. Start indexes up
	/// to 11 when the jogador_11 product is owned, so the array needs at least twelve elements.
	/// </summary>
	public GameObject[] botoes;
	public Text txEstadio;
	public Text txDescMedio;
	public Text txDescGrande;
	public Text txDescGigante;
	public Button btComparEstadio;
	public Button btComparEstadio1;
	public Button btComparEstadio2;
	public Button btComparEstadio3;
	/// <summary>
	/// Holds the last list passed to OnDidFinishProductsRequest. It is assigned on every
	/// completion, including ones that report an error.
	/// </summary>
	private BillingProduct[] products;
	/// <summary>
	/// Shared game state, set in Awake. Every purchase and alert method dereferences it without a
	/// null check.
	/// </summary>
	private PelbeRex.AdmGeral admGeral;
	
	void Awake(){
		// Subscribing here, before Start sends the request, attaches the handler before any
		// completion can be raised.
		Billing.DidFinishProductsRequestEvent += new Billing.ProductsRequestCompletion (OnDidFinishProductsRequest);

		// Needs a GameObject tagged "Administrador" that carries AdmGeral. If none exists,
		// FindGameObjectWithTag returns null and this line throws.
		admGeral = GameObject.FindGameObjectWithTag ("Administrador").GetComponent<PelbeRex.AdmGeral> ();

	}
	// Use this for initialization
	void Start ()
	{
		// The request is asynchronous and its result arrives in OnDidFinishProductsRequest. The
		// ownership checks below run immediately and do not wait for it.
		RequestBillingProducts ();

		//Verifica se o jogador 1 foi comprado, libera o botao
		if (NPBinding.Billing.IsProductPurchased ("jogador_01")) {
			admGeral.dinheiroJogador1=true;
			// The checks run in ascending order and each overwrites this value, so it ends at the
			// highest owned number. For example, owning players 2 and 5 leaves it at 5, not 2.
			admGeral.dinheiroJogadoresMax=1;					
			// The button index matches the player number of the product.
			botoes [1].GetComponent<Button> ().interactable = true;
		}
	
		//Verifica se o jogador 2 foi comprado, libera o botao
		if (NPBinding.Billing.IsProductPurchased ("jogador_02")) {
			admGeral.dinheiroJogador2=true;
			admGeral.dinheiroJogadoresMax=2;
			botoes [2].GetComponent<Button> ().interactable = true;
		}
	
		//Verifica se o jogador 3 foi comprado, libera o botao
		if (NPBinding.Billing.IsProductPurchased ("jogador_03")) {
			admGeral.dinheiroJogador3=true;
			admGeral.dinheiroJogadoresMax=3;
			botoes [3].GetComponent<Button> ().interactable = true;
		}
	
		//Verifica se o jogador 4 foi comprado, libera o botao
		if (NPBinding.Billing.IsProductPurchased ("jogador_04")) {
			admGeral.dinheiroJogador4=true;
			admGeral.dinheiroJogadoresMax=4;
			botoes [4].GetComponent<Button> ().interactable = true;
		}
	
		//Verifica se o jogador 5 foi comprado, libera o botao
		if (NPBinding.Billing.IsProductPurchased ("jogador_05")) {
			admGeral.dinheiroJogador5=true;
			admGeral.dinheiroJogadoresMax=5;
			botoes [5].GetComponent<Button> ().interactable = true;
		}
	
		//Verifica se o jogador 6 foi comprado, libera o botao
		if (NPBinding.Billing.IsProductPurchased ("jogador_06")) {
			admGeral.dinheiroJogador6=true;
			admGeral.dinheiroJogadoresMax=6;
			botoes [6].GetComponent<Button> ().interactable = true;
		}
	
		//Verifica se o jogador 7 foi comprado, libera o botao
		if (NPBinding.Billing.IsProductPurchased ("jogador_07")) {
			admGeral.dinheiroJogador7=true;
			admGeral.dinheiroJogadoresMax=7;
			botoes [7].GetComponent<Button> ().interactable = true;
		}
	
		//Verifica se o jogador 8 foi comprado, libera o botao
		if (NPBinding.Billing.IsProductPurchased ("jogador_08")) {
			admGeral.dinheiroJogador8=true;
			admGeral.dinheiroJogadoresMax=8;
			botoes [8].GetComponent<Button> ().interactable = true;
		}
	
		//Verifica se o jogador 9 foi comprado, libera o botao
		if (NPBinding.Billing.IsProductPurchased ("jogador_09")) {
			admGeral.dinheiroJogador9=true;
			admGeral.dinheiroJogadoresMax=9;
			botoes [9].GetComponent<Button> ().interactable = true;
		}
	
		//Verifica se o jogador 10 foi comprado, libera o botao
		if (NPBinding.Billing.IsProductPurchased ("jogador_10")) {
			admGeral.dinheiroJogador10=true;
			admGeral.dinheiroJogadoresMax=10;
			botoes [10].GetComponent<Button> ().interactable = true;
		}
	
		//Verifica se o jogador 11 foi comprado, libera o botao
		if (NPBinding.Billing.IsProductPurchased ("jogador_11")) {
			// This is the last check, so owning player 11 always leaves dinheiroJogadoresMax at
			// 11.
			admGeral.dinheiroJogador11=true;
			admGeral.dinheiroJogadoresMax=11;
			botoes [11].GetComponent<Button> ().interactable = true;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	#region Billing Methods

	public void RequestBillingProducts ()
	{
		// Requests exactly the products configured in the plugin's NPSettings.
		NPBinding.Billing.RequestForBillingProducts (NPSettings.Billing.Products);
	}

	private void OnDidFinishProductsRequest (BillingProduct[] _regProductsList, string _error)
	{
		// A non-null error marks a failed request. It is logged, and the restore below is skipped.
		if (_error != null) {
			Debug.LogError (_error);
		} else {
			foreach (BillingProduct _product in _regProductsList) {
				Debug.Log (_product.Name);
			}	

			// Restoring completed transactions is only started after a product list arrives
			// without an error.
			NPBinding.Billing.RestoreCompletedTransactions ();
		}

		// This runs in both branches, so on error it stores whatever list the callback passed.
		products = _regProductsList;
	}

	#endregion

	#region Get Billing Methods

	/// <summary>
	/// All eleven player methods follow this pattern: an owned product shows the numbered alert,
	/// otherwise a purchase starts. The purchase outcome is not handled in this class, and only
	/// Start sets the AdmGeral flags and buttons.
	/// </summary>
	public void ComprarJogador01(){
		if(NPBinding.Billing.IsProductPurchased("jogador_01")){
			ShowAlertDialogJogadorComprado(1);
		}else{
			NPBinding.Billing.BuyProduct ("jogador_01");
		}

	}
	public void ComprarJogador02(){
		if(NPBinding.Billing.IsProductPurchased("jogador_02")){
			ShowAlertDialogJogadorComprado(2);
		}else{
			NPBinding.Billing.BuyProduct ("jogador_02");
		}
	}
	public void ComprarJogador03(){
		if(NPBinding.Billing.IsProductPurchased("jogador_03")){
			ShowAlertDialogJogadorComprado(3);
		}else{
			NPBinding.Billing.BuyProduct ("jogador_03");
		}
	}
	public void ComprarJogador04(){
		if(NPBinding.Billing.IsProductPurchased("jogador_04")){
			ShowAlertDialogJogadorComprado(4);
		}else{
			NPBinding.Billing.BuyProduct ("jogador_04");
		}
	}
	public void ComprarJogador05(){
		if(NPBinding.Billing.IsProductPurchased("jogador_05")){
			ShowAlertDialogJogadorComprado(5);
		}else{
			NPBinding.Billing.BuyProduct ("jogador_05");
		}
	}
	public void ComprarJogador06(){
		if(NPBinding.Billing.IsProductPurchased("jogador_06")){
			ShowAlertDialogJogadorComprado(6);
		}else{
			NPBinding.Billing.BuyProduct ("jogador_06");
		}
	}
	public void ComprarJogador07(){
		if(NPBinding.Billing.IsProductPurchased("jogador_07")){
			ShowAlertDialogJogadorComprado(7);
		}else{
			NPBinding.Billing.BuyProduct ("jogador_07");
		}
	}
	public void ComprarJogador08(){
		if(NPBinding.Billing.IsProductPurchased("jogador_08")){
		ShowAlertDialogJogadorComprado(8);
		}else{
		NPBinding.Billing.BuyProduct ("jogador_08");
		}
	}
	public void ComprarJogador09(){
		if(NPBinding.Billing.IsProductPurchased("jogador_09")){
			ShowAlertDialogJogadorComprado(9);
		}else{
			NPBinding.Billing.BuyProduct ("jogador_09");
		}
	}
	public void ComprarJogador10(){
		if(NPBinding.Billing.IsProductPurchased("jogador_10")){
			ShowAlertDialogJogadorComprado(10);
		}else{
			NPBinding.Billing.BuyProduct ("jogador_10");
		}
	}
	public void ComprarJogador11(){
		if(NPBinding.Billing.IsProductPurchased("jogador_11")){
			ShowAlertDialogJogadorComprado(11);
		}else{
			NPBinding.Billing.BuyProduct ("jogador_11");
		}
	}
	/// <summary>
	/// The stadium stats are written as soon as BuyProduct is called, without waiting for the
	/// purchase to finish. Capacity becomes 50000, and torcida grows by 10000 on each call that
	/// reaches this branch.
	/// </summary>
	public void ComprarJogadorEstadio1(){
		if(NPBinding.Billing.IsProductPurchased("estadio_01")){
			ShowAlertDialogEstadio1Comprado();
		}else{
			NPBinding.Billing.BuyProduct ("estadio_01");
			admGeral.Minhaequipe.estadio.nome="Estádio Médio";
			admGeral.Minhaequipe.estadio.capacidade=50000;
			admGeral.Minhaequipe.estadio.cobertura=true;
			admGeral.Minhaequipe.estadio.moderno=true;
			admGeral.Minhaequipe.estadio.dono=true;
			admGeral.Minhaequipe.torcida+=10000;
		}
	}
	/// <summary>
	/// This is the same flow as the medium stadium, with capacity 90000 and torcida +20000 per call
	/// into this branch.
	/// </summary>
	public void ComprarJogadorEstadio2(){
		if(NPBinding.Billing.IsProductPurchased("estadio_02")){
			ShowAlertDialogEstadio2Comprado();
		}else{
			NPBinding.Billing.BuyProduct ("estadio_02");
			admGeral.Minhaequipe.estadio.nome="Estádio Grande";
			admGeral.Minhaequipe.estadio.capacidade=90000;
			admGeral.Minhaequipe.estadio.cobertura=true;
			admGeral.Minhaequipe.estadio.moderno=true;
			admGeral.Minhaequipe.estadio.dono=true;
			admGeral.Minhaequipe.torcida+=20000;
		}
	}
	/// <summary>
	/// This is the same flow again, with capacity 120000 and torcida +30000 per call into this
	/// branch.
	/// </summary>
	public void ComprarJogadorEstadio3(){
		if(NPBinding.Billing.IsProductPurchased("estadio_03")){
			ShowAlertDialogEstadio3Comprado();
		}else{
			NPBinding.Billing.BuyProduct ("estadio_03");
			admGeral.Minhaequipe.estadio.nome="Estádio Gigante";
			admGeral.Minhaequipe.estadio.capacidade=120000;
			admGeral.Minhaequipe.estadio.cobertura=true;
			admGeral.Minhaequipe.estadio.moderno=true;
			admGeral.Minhaequipe.estadio.dono=true;
			admGeral.Minhaequipe.torcida+=30000;
		}
	}

	/// <summary>
	/// Shows only the medium stadium description by enabling its text and disabling the other two.
	/// </summary>
	public void MudarEstadio1(){
		txDescMedio.enabled = true;
		txDescGrande.enabled = false;
		txDescGigante.enabled = false;
	}

	private void ShowAlertDialogEstadio1Comprado ()
	{

		// The stats are reapplied inside the button callback, so they change only after the dialog
		// is dismissed. Unlike the purchase branch, this sets valorIngressoAlvo to 100 and leaves
		// nome and torcida unchanged.
		NPBinding.UI.ShowAlertDialogWithSingleButton ("Já Comprou", "Você já comprou esse estádio, o estádio médio foi reaplicado", "Entendi" ,
		                                              (string _buttonPressed)=> {
			Debug.Log ("Alert dialog closed");
			Debug.Log ("ButtonPressed=" + _buttonPressed);
			
			admGeral.Minhaequipe.estadio.capacidade=50000;
			admGeral.Minhaequipe.estadio.cobertura=true;
			admGeral.Minhaequipe.estadio.moderno=true;
			admGeral.Minhaequipe.estadio.dono=true;
			admGeral.Minhaequipe.estadio.valorIngressoAlvo=100;

		});
	}

	private void ShowAlertDialogEstadio2Comprado ()
	{
		
		// The large stadium alert reapplies capacity 90000 and the same flags after dismissal,
		// also without touching nome or torcida.
		NPBinding.UI.ShowAlertDialogWithSingleButton ("Já Comprou", "Você já comprou esse estádio, o estádio grande foi reaplicado", "Entendi" ,
		                                              (string _buttonPressed)=> {
			Debug.Log ("Alert dialog closed");
			Debug.Log ("ButtonPressed=" + _buttonPressed);
			
			admGeral.Minhaequipe.estadio.capacidade=90000;
			admGeral.Minhaequipe.estadio.cobertura=true;
			admGeral.Minhaequipe.estadio.moderno=true;
			admGeral.Minhaequipe.estadio.dono=true;
			admGeral.Minhaequipe.estadio.valorIngressoAlvo=100;
			
		});
	}

	private void ShowAlertDialogEstadio3Comprado ()
	{
		
		// The giant stadium alert reapplies capacity 120000 after dismissal, following the same
		// rules as the other two alerts.
		NPBinding.UI.ShowAlertDialogWithSingleButton ("Já Comprou", "Você já comprou esse estádio, o estádio gigante foi reaplicado", "Entendi" ,
		                                              (string _buttonPressed)=> {
			Debug.Log ("Alert dialog closed");
			Debug.Log ("ButtonPressed=" + _buttonPressed);
			
			
			admGeral.Minhaequipe.estadio.capacidade=120000;
			admGeral.Minhaequipe.estadio.cobertura=true;
			admGeral.Minhaequipe.estadio.moderno=true;
			admGeral.Minhaequipe.estadio.dono=true;
			admGeral.Minhaequipe.estadio.valorIngressoAlvo=100;
			
		});
	}

	/// <summary>
	/// numero only appears in the message text, for example "(#3)". The callback only logs the
	/// pressed button and changes no game state.
	/// </summary>
	private void ShowAlertDialogJogadorComprado(int numero){

		NPBinding.UI.ShowAlertDialogWithSingleButton ("Já Comprou", "Você já comprou esse jogador (#"+numero+"), compre o próximo", "Entendi" ,
		                                              (string _buttonPressed)=> {
			Debug.Log ("Alert dialog closed");
			Debug.Log ("ButtonPressed=" + _buttonPressed);		


		});
	}

	#endregion
}
