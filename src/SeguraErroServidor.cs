/*
 * Keeps an error message string across scene loads by making its object persistent.
 */
using UnityEngine;

[System.Serializable]
public class SeguraErroServidor : MonoBehaviour
{
    public string mensagemErro;

    public virtual void Start ()
    {
        DontDestroyOnLoad(gameObject);
    }

    public virtual void Update ()
    {

    }
}
