/*
 * Runs each generator for 5000 values under en-US culture and writes each sequence to four text
 * files prefixed with its name. guardar writes consecutive pairs (2D), consecutive triples (3D), a
 * running sum beside each value (OutputAnalyzer) and the bare values (InputAnalyzer).
 */
using System;
using System.IO;
using System.Threading;
using System.Globalization;

class MainClass
{
	public MainClass(){}
	
	public static void guardar(string nom, double[] nums){
		FileStream fitxer2D = new FileStream(nom + "2D.txt", FileMode.Create, FileAccess.Write);
		StreamWriter escriptor2D = new StreamWriter(fitxer2D);
		
		FileStream fitxer3D = new FileStream(nom + "3D.txt", FileMode.Create, FileAccess.Write);
		StreamWriter escriptor3D = new StreamWriter(fitxer3D);
		
		FileStream fitxerAO = new FileStream(nom + "OutputAnalyzer.txt", FileMode.Create, FileAccess.Write);
		StreamWriter escriptorAO = new StreamWriter(fitxerAO);
		
		FileStream fitxerAI = new FileStream(nom + "InputAnalyzer.txt", FileMode.Create, FileAccess.Write);
		StreamWriter escriptorAI = new StreamWriter(fitxerAI);
		
		int i;
		double count = 0;
		
		// Stopping two short keeps nums[i+2] in bounds; the remaining pair is written after the
		// loop. For 5000 values, 2D gets 4999 lines, 3D 4998, and both analyzer files 4999, so the
		// last value appears only in 2D and 3D. nums needs at least two values.
		for(i = 0; i < nums.Length-2; i++){
			escriptor2D.WriteLine("{0} {1}", nums[i], nums[i+1]);
			escriptor3D.WriteLine("{0} {1} {2}", nums[i], nums[i+1], nums[i+2]);
			escriptorAO.WriteLine("{0} {1}", count, nums[i]);
			escriptorAI.WriteLine("{0}", nums[i]);
			
			// Each AO line holds the sum of the values before nums[i], not including it.
			count += nums[i];
		}
		escriptor2D.WriteLine(nums[i] + " " + nums[i+1]);
		escriptorAO.WriteLine(count + " " + nums[i]);
		count += nums[i];
		escriptorAI.WriteLine("{0}", nums[i]);
		
		// Closing each writer flushes its buffered lines to disk.
		escriptor2D.Close();
		fitxer2D.Close();
		
		escriptor3D.Close();
		fitxer3D.Close();
		
		escriptorAO.Close();
		fitxerAO.Close();
		
		escriptorAI.Close();
		fitxerAI.Close();
	}
	public static void Main(string[] args)
	{
		int n = 5000; //Valor per defecte
		// en-US culture makes the doubles print with '.' as the decimal separator.
		Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
		
		Console.WriteLine("Generant numeros aleatoris...");
		
		Generador gen = new GCL();
		Generador rand = new Randu();
		Generador fibo = new Fibonacci();
		
		Console.WriteLine("- GCL");
		guardar("GCL", gen.Generar(n));
		Console.WriteLine("- Randu");
		guardar("Randu", rand.Generar(n));
		Console.WriteLine("- Fibonacci");
		guardar("Fibonacci", fibo.Generar(n));
		
		Console.WriteLine("Fi: Veure numeros als fitxers generats");
	}
}
