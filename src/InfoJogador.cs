using UnityEngine;
using UnityEngine.UI;

public class InfoJogador : MonoBehaviour
{
    public Transform transformAlvo;
    public bool drag = false;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Follows the target every frame; with none, the label stays put.
        if(transformAlvo != null)
            transform.position = transformAlvo.position;
    }
}
