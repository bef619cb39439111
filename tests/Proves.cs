/*
 * xUnit tests for the GCL, Randu and Fibonacci generators and for MainClass. Each generator's
 * output is multiplied back by 2^31 and compared with its recurrence computed here in long
 * arithmetic. Main and guardar are checked by the text files they write. Tests that change the
 * current directory or culture restore them in finally blocks.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

public class Proves
{
	/// <summary>
	/// The modulus of all three recurrences, so every state is below 2^31.
	/// </summary>
	const long potencia = 1L << 31;
	
	// Torna els estats sense escalar (valor per 2^31), exactes perque 2^31 es potencia de dos.
	static long[] estats(Generador gen, int quantitat)
	{
		return gen.Generar(quantitat).Select(x => (long)(x * potencia)).ToArray();
	}
	
	[Fact]
	public void ProgramaEscriuDotzeFitxers()
	{
		string anterior = Directory.GetCurrentDirectory();
		CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
		string carpeta = Directory.CreateTempSubdirectory().FullName;
		try{
			Directory.SetCurrentDirectory(carpeta);
			// ca-ES writes decimals with a comma, so the no-comma checks below show the files do
			// not follow the current culture.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("ca-ES");
			MainClass.Main(new string[0]);
			
			foreach(string nom in new[]{"GCL", "Randu", "Fibonacci"}){
				// guardar writes n-1 lines for 2D, OutputAnalyzer and InputAnalyzer and n-2 for
				// 3D, as its own test shows, so these counts fit 5000 values.
				foreach(var (sufix, linies) in new[]{("2D", 4999), ("3D", 4998), ("OutputAnalyzer", 4999), ("InputAnalyzer", 4999)}){
					Assert.Equal(linies, File.ReadAllLines(nom + sufix + ".txt").Length);
					Assert.DoesNotContain(",", File.ReadAllText(nom + sufix + ".txt"));
				}
				// El fitxer 2D te tots els valors generats.
				foreach(string num in File.ReadAllText(nom + "2D.txt").Split(new[]{' ', '\n'}, StringSplitOptions.RemoveEmptyEntries)){
					// The upper bound is the largest state, 2^31-1, divided by 2^31.
					Assert.InRange(double.Parse(num, CultureInfo.InvariantCulture), 0, 1 - 1.0 / potencia);
				}
			}
		}
		finally{
			Directory.SetCurrentDirectory(anterior);
			Thread.CurrentThread.CurrentCulture = cultura;
			Directory.Delete(carpeta, true);
		}
	}
	
	[Fact]
	public void GCLSegueixLaRecurrencia()
	{
		long[] esperats = new long[100];
		esperats[0] = 453806245;
		for(int i = 1; i < esperats.Length; i++){
			// The product stays below about 6.8e17, so it fits in a long before the modulo.
			esperats[i] = (314159269L * esperats[i-1] + 453806245) % potencia;
		}
		Assert.Equal(esperats, estats(new GCL(), 100));
	}
	
	[Fact]
	public void RanduSegueixLaRecurrencia()
	{
		long[] esperats = new long[100];
		esperats[0] = 65539;
		for(int i = 1; i < esperats.Length; i++){
			esperats[i] = 65539 * esperats[i-1] % potencia;
		}
		Assert.Equal(esperats, estats(new Randu(), 100));
	}
	
	[Fact]
	public void FibonacciSegueixLaRecurrencia()
	{
		long[] esperats = new long[100];
		// esperats[0] stays 0, so the sequence starts 0, 1.
		esperats[1] = 1;
		for(int i = 2; i < esperats.Length; i++){
			esperats[i] = (esperats[i-1] + esperats[i-2]) % potencia;
		}
		long[] obtinguts = estats(new Fibonacci(), 100);
		// F(47) = 2971215073 is the first term above 2^31, so index 47 checks that the generator
		// reduces it.
		Assert.Equal(2971215073 - potencia, obtinguts[47]);
		Assert.Equal(esperats, obtinguts);
	}
	
	[Fact]
	public void GuardarEscriuElsQuatreFitxers()
	{
		string carpeta = Directory.CreateTempSubdirectory().FullName;
		string nom = Path.Combine(carpeta, "Prova");
		CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
		try{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			MainClass.guardar(nom, new[]{0.5, 0.25, 0.125, 0.75});
			Assert.Equal(new[]{"0.5 0.25", "0.25 0.125", "0.125 0.75"}, File.ReadAllLines(nom + "2D.txt"));
			Assert.Equal(new[]{"0.5 0.25 0.125", "0.25 0.125 0.75"}, File.ReadAllLines(nom + "3D.txt"));
			// The first column is the running sum of earlier values (0, 0.5, 0.75) and the second
			// is the value itself.
			Assert.Equal(new[]{"0 0.5", "0.5 0.25", "0.75 0.125"}, File.ReadAllLines(nom + "OutputAnalyzer.txt"));
			Assert.Equal(new[]{"0.5", "0.25", "0.125"}, File.ReadAllLines(nom + "InputAnalyzer.txt"));
		}
		finally{
			Thread.CurrentThread.CurrentCulture = cultura;
			Directory.Delete(carpeta, true);
		}
	}
}
