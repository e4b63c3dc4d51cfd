using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTestes : Jogo
{
	[Fact]
	public void Abertura_CarregaOMenuDepoisDoLogo_EUmToquePula()
	{
		Comandos("wait 1.5");
		Assert.True(Comp<RawImage>("PainelCL").color.r > 0.9f);
		Comandos("wait 5.6");
		Assert.Equal("Abertura", Application.loadedLevelName);
		Comandos("wait 0.3");
		Assert.Equal("Cena Inicial", Application.loadedLevelName);

		Hospedeiro.Iniciar();
		Comandos("wait 1", "touch", "wait 1.4");
		Assert.Equal("Cena Inicial", Application.loadedLevelName);
	}
}
