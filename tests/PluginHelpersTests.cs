/*
 * Checks the VoxelBusters helper extensions against the engine's GameObject API. They cover
 * building objects from a slash path, adding children and components once, hidden components, flag
 * values and child component searches. Engine and GameObject.Find are shared by every test, so the
 * whole assembly runs its tests one at a time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The plug-in helpers on the engine stand-in.
public class PluginHelpersTests
{
    [Flags] enum Bandeiras { A = 1, B = 2 }

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test and objects
    /// made by one test are not found by the next.
    /// </summary>
    public PluginHelpersTests() { Engine.Reiniciar(); }

    [Fact]
    public void HelpersBuildFindAndTagObjects()
    {
        // The trailing slash adds no empty-named object; the path reads back as /UI/Painel/Botao.
        GameObject ui = GameObjectExtensions.CreateGameObjectAtPath("/UI/Painel/Botao/");
        Assert.Equal("/UI/Painel/Botao", ui.GetPath());
        GameObject filho = GameObject.Find("Painel").AddChild("Texto");
        Assert.Equal("/UI/Painel/Texto", filho.GetPath());
        Assert.Equal(Vector3.one, filho.transform.localScale);
        // A child attached from an already existing object also gets scale one.
        Assert.Equal(Vector3.one, ui.AddChild(new GameObject("Solto")).transform.localScale);

        Text texto = filho.AddComponentIfDoesntExist<Text>();
        Assert.Same(texto, filho.AddComponentIfDoesntExist<Text>());
        Assert.Equal(HideFlags.HideInInspector, ui.AddInvisibleComponent<InfoJogador>().hideFlags);
    }

    [Fact]
    public void CreateAtPathReusesWhatExistsAndAddsTheRest()
    {
        // A path without a leading slash reaches the same root. The second call reuses UI/Painel,
        // so only one untagged UI object exists.
        GameObject painel = GameObjectExtensions.CreateGameObjectAtPath("UI/Painel");
        GameObject botao = GameObjectExtensions.CreateGameObjectAtPath("/UI/Painel/Botao");
        Assert.Same(painel.transform, botao.transform.parent);
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "UI");
    }

    [Fact]
    public void GetValueDropsBitsThatNoMemberHas()
    {
        // 7 sets the bits 1, 2 and 4. Only A (1) and B (2) are members, so 4 is dropped and 3
        // remains.
        Assert.Equal(3, ((Bandeiras)7).GetValue());
    }

    [Fact]
    public void ChildComponentsLeaveOutTheParentWhenAsked()
    {
        GameObject pai = new GameObject("Pai");
        pai.AddComponent<Text>();
        GameObject filho = pai.AddChild("Filho");
        filho.AddComponent<Text>();
        filho.SetActive(false);
        // The first flag includes the parent's own component and the second includes inactive
        // objects. With the child inactive, (false, false) finds nothing.
        Text[] todos = pai.GetComponent<Text>().GetComponentsInChildren<Text>(true, true);
        Text[] soFilhos = pai.GetComponent<Text>().GetComponentsInChildren<Text>(false, true);
        Assert.Equal(2, todos.Length);
        Assert.Same(filho.GetComponent<Text>(), Assert.Single(soFilhos));
        Assert.Empty(pai.GetComponent<Text>().GetComponentsInChildren<Text>(false, false));
    }

    [Fact]
    public void DestroyedComponentIsAddedAgain()
    {
        GameObject go = new GameObject("X");
        Text velho = go.AddComponent<Text>();
        UnityEngine.Object.Destroy(velho);
        Text novo = go.AddComponentIfDoesntExist<Text>();
        Assert.NotSame(velho, novo);
        // The old reference compares equal to null through Unity's object equality, and a new Text
        // is added in its place.
        Assert.True(velho == null);
    }
}
