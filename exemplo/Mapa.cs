// The host's builder for the map scene, `Mapa 1 - Sol`: only the objects that the scripts look up
// by name or tag, or hold in inspector fields, named as the code names them, with no art.
using UnityEngine;

public static partial class Mapa
{
	public static void Criar()
	{
		HudDoCarro();
		Oficinas();
		Corridas();
		Mundo();
	}

	/// <summary>MainCamera, the car's HUD (Handbrak, SaiCarro, gauges, nitro), in MapaCarro.cs.</summary>
	static partial void HudDoCarro();
	/// <summary>The tuning and adjustments icons and their screens, in MapaOficinas.cs.</summary>
	static partial void Oficinas();
	/// <summary>The drag race, the opponent's icon, the time attack, in MapaCorridas.cs.</summary>
	static partial void Corridas();
	/// <summary>Gates, zones, streaming, platform, signs, lights and the ragdoll's lookups, in MapaMundo.cs.</summary>
	static partial void Mundo();
}
