// The host's builder for the map scene, `Mapa 1 - Sol`.
using UnityEngine;

public static class Mapa
{
	public static void Criar()
	{
	}
}
