/*
 * Forwards button clicks to the menu, the server script and the admin panel, finding each object
 * by name at click time. SendMyNumber gives this button's meuNumero to MP_Menu as the chosen
 * server and asks it to check for a password. SendIDInput makes ScriptServidor read the typed
 * player ID.
 */
using UnityEngine;

[System.Serializable]
public class RespostaBotao : MonoBehaviour
{
    public GameObject networkManager;
    public MP_Menu    scriptMenu;
    public int        meuNumero;
    public GameObject servidor;
    public GameObject gerenciadorDePainel;

    public virtual void  Start ()
    {
    }

    public virtual void  Update ()
    {
    }

    public virtual void  SendMyNumber ()
    {
        networkManager  = GameObject.Find("NetworkManager");
        scriptMenu      = (MP_Menu)networkManager.GetComponent(typeof(MP_Menu));
        scriptMenu.numeroServidor = meuNumero;
        scriptMenu.CheckSeTemPass(meuNumero);
    }

    public virtual void  SendIDInput ()
    {
        servidor = GameObject.Find("Servidor");
        ((ScriptServidor)servidor.GetComponent(typeof(ScriptServidor))).ReceberIDInput();
    }

    public virtual void  ConfirmandoKick ()
    {
        // Kick and ban act on the ID stored by the last SendIDInput call, and then close the admin
        // panel.
        servidor = GameObject.Find("Servidor");
        ((ScriptServidor)servidor.GetComponent(typeof(ScriptServidor))).BotaoKick();

        gerenciadorDePainel = GameObject.Find("GerenciadorPainelAdmin");
        ((MenuAdmin)gerenciadorDePainel.GetComponent(typeof(MenuAdmin))).FecharPainelAdmin();
    }

    public virtual void  ConfrimandoBan ()
    {
        servidor = GameObject.Find("Servidor");
        ((ScriptServidor)servidor.GetComponent(typeof(ScriptServidor))).BotaoBan();

        gerenciadorDePainel = GameObject.Find("GerenciadorPainelAdmin");
        ((MenuAdmin)gerenciadorDePainel.GetComponent(typeof(MenuAdmin))).FecharPainelAdmin();
    }
}
