// Starts the game as Unity would: the first scene (the intro), then one typed command a line
// until `quit` or the end of input. README.md lists the commands.
using System;

public static class Program
{
	public static void Main()
	{
		Hospedeiro.Iniciar();
		string linha;
		while ((linha = Console.ReadLine()) != null)
		{
			try { if (!Hospedeiro.Executar(linha)) break; }
			catch (Exception e) { Console.WriteLine("error: " + (e is System.Reflection.TargetInvocationException ? e.InnerException : e).Message); }
		}
	}
}
