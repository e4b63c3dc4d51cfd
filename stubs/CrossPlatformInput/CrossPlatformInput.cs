// Stand-in for the sample assets' CrossPlatformInput (touch buttons): the host presses a button
// by name, and it reads as down in the next frame, like a key.
using UnityEngine;

public static class CrossPlatformInput
{
	public static bool GetButtonDown(string name) { return Input.GetKeyDown("botão:" + name); }
	public static void PressionarBotao(string name) { Input.PressionarTecla("botão:" + name); }
}
