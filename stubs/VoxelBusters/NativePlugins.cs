// Stand-in for the VoxelBusters native plug-in (VoxelBusters.NativePlugins): the phone's native
// dialogs and the app store. Dialogs are logged and stay open until the user answers one; the
// store answers unpaid.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using VoxelBusters.NativePlugins.UI;

namespace VoxelBusters.NativePlugins.UI
{
    public delegate void AlertDialogCompletion(string _buttonPressed);
    public delegate void SingleFieldPromptCompletion(string _buttonPressed, string _inputText);
}

/// <summary>Entry point of the plug-in; the scripts call it with or without the plug-in's namespace.</summary>
public static class NPBinding
{
    public static readonly VoxelBusters.NativePlugins.NativeDialogs UI = new VoxelBusters.NativePlugins.NativeDialogs();
    public static readonly VoxelBusters.NativePlugins.Billing Billing = new VoxelBusters.NativePlugins.Billing();
}

namespace VoxelBusters.NativePlugins
{
    /// <summary>An open dialog: what it shows and how to answer it.</summary>
    public class Dialogo
    {
        public string Titulo, Mensagem;
        public string[] Botoes;
        public bool Campo;
        internal Action<string, string> resposta;
    }

    public class NativeDialogs
    {
        /// <summary>Dialogs shown and not yet answered, oldest first.</summary>
        public readonly List<Dialogo> Abertos = new List<Dialogo>();

        public void ShowAlertDialogWithSingleButton(string _title, string _message, string _button, AlertDialogCompletion _onCompletion)
        {
            ShowAlertDialogWithMultipleButtons(_title, _message, new[] { _button }, _onCompletion);
        }

        public void ShowAlertDialogWithMultipleButtons(string _title, string _message, string[] _buttons, AlertDialogCompletion _onCompletion)
        {
            Abrir(new Dialogo { Titulo = _title, Mensagem = _message, Botoes = _buttons, resposta = (b, t) => _onCompletion?.Invoke(b) });
        }

        public void ShowSingleFieldPromptDialogWithPlainText(string _title, string _message, string _placeholder, string[] _buttons, SingleFieldPromptCompletion _onCompletion)
        {
            Abrir(new Dialogo { Titulo = _title, Mensagem = _message, Botoes = _buttons, Campo = true, resposta = (b, t) => _onCompletion?.Invoke(b, t) });
        }

        void Abrir(Dialogo d)
        {
            Abertos.Add(d);
            Debug.Log("[dialogo] " + d.Titulo + ": " + d.Mensagem + " [" + string.Join(" | ", d.Botoes) + "]" + (d.Campo ? " (campo de texto)" : ""));
        }

        /// <summary>Answers the oldest open dialog with one of its buttons (and the typed text for a prompt).</summary>
        public void ResponderMaisAntigo(string botao, string texto = "")
        {
            Dialogo d = Abertos[0];
            if (!d.Botoes.Contains(botao)) throw new ArgumentException("O dialogo '" + d.Titulo + "' nao tem o botao " + botao);
            Abertos.RemoveAt(0);
            d.resposta(botao, texto);
        }
    }

    public class BillingProduct
    {
        public string ProductIdentifier;
        public string Name;
    }

    public class BillingSettings
    {
        /// <summary>The store's products, one id per line of the game's Resources file "NPSettings".</summary>
        public BillingProduct[] Products
        {
            get
            {
                TextAsset arquivo = Resources.Load<TextAsset>("NPSettings");
                return arquivo.text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0)
                    .Select(id => new BillingProduct { ProductIdentifier = id, Name = id }).ToArray();
            }
        }
    }

    public static class NPSettings
    {
        public static readonly BillingSettings Billing = new BillingSettings();
    }

    /// <summary>The store. Nobody can pay here: nothing is bought unless a test marks it.</summary>
    public class Billing
    {
        public delegate void ProductsRequestCompletion(BillingProduct[] _regProductsList, string _error);
        public static event ProductsRequestCompletion DidFinishProductsRequestEvent;

        readonly HashSet<string> comprados = new HashSet<string>();

        /// <summary>For tests only: records a purchase as if the store had confirmed it.</summary>
        public void MarcarCompradoParaTeste(string _productID) { comprados.Add(_productID); }

        public void LimparCompras() { comprados.Clear(); }

        public bool IsProductPurchased(string _productID) { return comprados.Contains(_productID); }

        public void BuyProduct(string _productID) { Debug.Log("Compra de " + _productID + " não concluída: loja indisponível"); }

        public void RequestForBillingProducts(BillingProduct[] _products) { DidFinishProductsRequestEvent?.Invoke(_products, null); }

        public void RestoreCompletedTransactions() { Debug.Log("Nenhuma compra para restaurar"); }
    }
}
